// Stand-in for ZKTeco's zkemkeeper SDK (a Windows COM library): the members DeviceManagement calls,
// sending one text line to the device over TCP and reading its one-line reply (see README.md).
using System;
using System.IO;
using System.Net.Sockets;

namespace zkemkeeper
{
    /// <summary>
    /// Declares only six of the many members of the real zkemkeeper CZKEM interface.
    /// </summary>
    public interface CZKEM
    {
        bool Connect_Net(string address, int port);
        bool SetDeviceTime(int machineNumber);
        bool SetDeviceTime2(int machineNumber, int year, int month, int day, int hour, int minute, int second);
        bool RefreshData(int machineNumber);
        bool GetLastError(ref int errorCode);
        void Disconnect();
    }

    public class CZKEMClass : CZKEM
    {
        private TcpClient client;
        private StreamReader reader;
        private StreamWriter writer;
        private int lastError;

        public bool Connect_Net(string address, int port)
        {
            try
            {
                client = new TcpClient(address, port);
            }
            catch (SocketException exception)
            {
                lastError = exception.ErrorCode;
                return false;
            }
            reader = new StreamReader(client.GetStream());
            writer = new StreamWriter(client.GetStream()) { AutoFlush = true };
            return true;
        }

        public bool SetDeviceTime(int machineNumber)
        {
            var now = DateTime.Now;
            return SetDeviceTime2(machineNumber, now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);
        }

        public bool SetDeviceTime2(int machineNumber, int year, int month, int day, int hour, int minute, int second)
        {
            return Send($"TIME {year} {month} {day} {hour} {minute} {second}");
        }

        public bool RefreshData(int machineNumber)
        {
            return Send("REFRESH");
        }

        public bool GetLastError(ref int errorCode)
        {
            errorCode = lastError;
            return true;
        }

        public void Disconnect()
        {
            client.Close();
        }

        private bool Send(string line)
        {
            writer.WriteLine(line);
            var reply = reader.ReadLine();
            if (reply == "OK")
            {
                return true;
            }
            lastError = Convert.ToInt32(reply.Substring("ERR ".Length));
            return false;
        }
    }
}

/*
 * Sets the clock of a device reached through the zkemkeeper CZKEM object. The first argument is
 * the address, optionally followed by ":port". If a second argument names a file, the device time
 * is taken from its XML and applied with SetDeviceTime2; otherwise SetDeviceTime is called.
 * Failures print the code that GetLastError fills in, and every successful connection ends with
 * Disconnect.
 */
using System;
using System.Xml;
using zkemkeeper;

namespace DeviceManagement
{
    internal static class Module1
    {
        [STAThread()]
        public static void Main()
        {
            CZKEM axCZKEM1;
            int idwErrorCode = default;
            if ((Environment.GetCommandLineArgs().Length > 1))
            {
                // Used when the address argument has no ":port" suffix.
                int port = 4370;
                axCZKEM1 = new CZKEMClass();
                string ipAddress = Environment.GetCommandLineArgs()[1];
                // For example, "host:5005" gives port 5005 and address "host". A non-numeric port
                // makes Convert.ToInt32 throw.
                var colonIndex = ipAddress.IndexOf(":");
                if ((colonIndex > -1))
                {
                    port = Convert.ToInt32(ipAddress.Substring((colonIndex + 1)));
                    ipAddress = ipAddress.Substring(0, colonIndex);
                }

                if (axCZKEM1.Connect_Net(ipAddress, port) == true)
                {
                    // The same machine number is passed to every device call below.
                    int iMachineNumber = 1;
                    if ((Environment.GetCommandLineArgs().Length > 2))
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        // With a null resolver, the loader does not fetch external DTDs or
                        // entities.
                        xmlDoc.XmlResolver = null;
                        var sr = DeviceManagement.My.MyProject.Computer.FileSystem.OpenTextFileReader(Environment.GetCommandLineArgs()[2]);
                        // Only the first line is read, so the whole XML element must fit on that
                        // line.
                        var xmlString = sr.ReadLine();
                        xmlDoc.LoadXml(xmlString);

                        var dateDevTime = xmlDoc.DocumentElement;
                        var dateString = dateDevTime.GetAttribute("device_time");
                        // Fixed offsets read yyyy at 0, MM at 5, dd at 8, HH at 11, mm at 14 and
                        // ss at 17. The characters at 4, 7, 10, 13 and 16 are skipped, and a
                        // shorter string throws.
                        int year = Convert.ToInt32(dateString.Substring(0, 4));
                        int month = Convert.ToInt32(dateString.Substring(5, 2));
                        int day = Convert.ToInt32(dateString.Substring(8, 2));
                        int hour = Convert.ToInt32(dateString.Substring(11, 2));
                        int minute = Convert.ToInt32(dateString.Substring(14, 2));
                        int second = Convert.ToInt32(dateString.Substring(17, 2));

                        if (axCZKEM1.SetDeviceTime2(iMachineNumber, year, month, day, hour, minute, second) == true)
                        {
                            // Runs only after the new time was accepted.
                            axCZKEM1.RefreshData(iMachineNumber);
                        }
                        else
                        {
                            // GetLastError writes the code into idwErrorCode through ref.
                            axCZKEM1.GetLastError(ref idwErrorCode);
                            Console.WriteLine("Operation failed, ErrorCode=" + idwErrorCode);
                        }
                        sr.Close();
                    }
                    else
                    {
                        if (axCZKEM1.SetDeviceTime(iMachineNumber) == true)
                        {
                            axCZKEM1.RefreshData(iMachineNumber);
                            Console.WriteLine("Successfully set the time of the machine as you have set");
                        }
                        else
                        {
                            axCZKEM1.GetLastError(ref idwErrorCode);
                            Console.WriteLine("Operation failed, ErrorCode=" + idwErrorCode);
                        }
                    }

                    axCZKEM1.Disconnect();
                }
                else
                {
                    axCZKEM1.GetLastError(ref idwErrorCode);
                    Console.WriteLine("Unable to connect the device, ErrorCode=" + idwErrorCode);
                }
            }
            else
            {
                // Reached when no address argument is given.
                Console.WriteLine("No IP");
            }
        }
    }
}

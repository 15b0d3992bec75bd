// Stand-in for a ZKTeco time-attendance device: listens on 127.0.0.1 (port 4370 or the first argument),
// answers the zkemkeeper stand-in one line at a time and prints each change to its clock.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Device
{
    internal static class Program
    {
        /// <summary>
        /// Only stores the last time set; unlike a real device clock, it never advances.
        /// </summary>
        private static DateTime clock;

        public static void Main(string[] args)
        {
            var listener = new TcpListener(IPAddress.Loopback, args.Length > 0 ? Convert.ToInt32(args[0]) : 4370);
            listener.Start();
            while (true)
            {
                using (var client = listener.AcceptTcpClient())
                {
                    var reader = new StreamReader(client.GetStream());
                    var writer = new StreamWriter(client.GetStream()) { AutoFlush = true };
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        writer.WriteLine(Answer(line.Split(' ')));
                    }
                }
            }
        }

        private static string Answer(string[] words)
        {
            if (words[0] == "REFRESH")
            {
                // Only prints a line; nothing is reloaded, because no user or log data is kept.
                Console.WriteLine("Refreshed");
                return "OK";
            }
            if (words[0] == "TIME")
            {
                try
                {
                    var numbers = Array.ConvertAll(words[1..], int.Parse);
                    clock = new DateTime(numbers[0], numbers[1], numbers[2], numbers[3], numbers[4], numbers[5]);
                    Console.WriteLine("Time " + clock.ToString("yyyy-MM-dd HH:mm:ss"));
                    return "OK";
                }
                catch (Exception)
                {
                }
            }
            return "ERR 1";
        }
    }
}

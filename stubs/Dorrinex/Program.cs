// Stand-in for the running Dorrinex software: it accepts the DDE conversations of the NDde stand-in
// (stubs/Stubs/NDde.cs) on loopback, registers its service "DORRINEX" in <temp>/ndde/DORRINEX.port,
// acknowledges each message and prints what it received. Start it as the README says; Ctrl+C ends it.
// Its build also lays out the Dorrinex installation folder that the host's stand-in settings name.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Dorrinex.Software
{
    internal static class Program
    {
        private static void Main()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string registration = Path.Combine(Path.GetTempPath(), "ndde", "DORRINEX.port");
            Directory.CreateDirectory(Path.GetDirectoryName(registration));
            File.WriteAllText(registration, ((IPEndPoint)listener.LocalEndpoint).Port.ToString());
            Console.WriteLine("DORRINEX bereit für DDE-Verbindungen.");
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Converse(client)) { IsBackground = true }.Start();
            }
        }

        private static void Converse(TcpClient client)
        {
            using (client)
            using (StreamReader reader = new StreamReader(client.GetStream()))
            using (StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true })
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    Console.WriteLine("Empfangen: " + line.Replace("\t", " "));
                    writer.WriteLine("ACK");
                }
            }
        }
    }
}

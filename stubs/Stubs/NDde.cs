// Stand-in for NDde (not served here): a DdeClient that carries the DDE conversation over loopback TCP
// to the Dorrinex software stand-in (stubs/Dorrinex). A running server registers its service by writing
// its port into <temp>/ndde/<service>.port. Only the members that the APIProfileTest plug-in calls.
using System;
using System.IO;
using System.Net.Sockets;

namespace NDde
{
    public class DdeException : Exception
    {
        public DdeException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}

namespace NDde.Client
{
    /// <summary>
    /// Client einer DDE-Unterhaltung mit einem Dienst und Thema.
    /// </summary>
    public class DdeClient : IDisposable
    {
        private readonly string _service;
        private readonly string _topic;
        private TcpClient _connection;
        private StreamReader _reader;
        private StreamWriter _writer;

        public DdeClient(string service, string topic)
        {
            _service = service;
            _topic = topic;
        }

        public void Connect()
        {
            try
            {
                int port = int.Parse(File.ReadAllText(Path.Combine(Path.GetTempPath(), "ndde", _service + ".port")));
                _connection = new TcpClient("localhost", port);
                _reader = new StreamReader(_connection.GetStream());
                _writer = new StreamWriter(_connection.GetStream()) { AutoFlush = true };
                Send("CONNECT\t" + _topic);
            }
            catch (Exception ex) when (ex is IOException || ex is SocketException || ex is FormatException)
            {
                throw new DdeException("Der Client konnte keine Verbindung zu " + _service + "|" + _topic + " herstellen.", ex);
            }
        }

        public void Poke(string item, string data, int timeout)
        {
            _connection.ReceiveTimeout = timeout;
            Send("POKE\t" + item + "\t" + data);
        }

        public void Disconnect()
        {
            _connection.Close();
        }

        public void Dispose()
        {
            _connection?.Close();
        }

        // Jede Nachricht ist eine Zeile, die der Server mit "ACK" bestätigt.
        private void Send(string message)
        {
            _writer.WriteLine(message.Replace("\r", " ").Replace("\n", " "));
            if (_reader.ReadLine() != "ACK")
            {
                throw new DdeException("Der Server hat " + message.Split('\t')[0] + " nicht bestätigt.", null);
            }
        }
    }
}

// Stands in for Microsoft SQL Server (and its Browser service on UDP 1434) for the project's programs: a TDS 7.4
// listener on 127.0.0.1 that hands every statement to MariaDB. Usage:
//   SqlServer --port N --socket /path/mariadb.sock --data DIR [--browser-port 1434]
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStub
{
    static class Program
    {
        public static string MariaDb, Socket, DataDir;

        static int Main(string[] args)
        {
            int port = 0, browser = 1434;
            for (int i = 0; i + 1 < args.Length; i += 2)
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--socket": Socket = args[i + 1]; break;
                    case "--data": DataDir = args[i + 1]; break;
                    case "--browser-port": browser = int.Parse(args[i + 1]); break;
                }
            if (port == 0 || Socket == null) { Console.Error.WriteLine("usage: SqlServer --port N --socket PATH --data DIR [--browser-port N]"); return 2; }
            DataDir ??= Environment.CurrentDirectory;
            MariaDb = $"Server={Socket};Protocol=Unix;User ID=root;AllowUserVariables=true;TreatTinyAsBoolean=true;" +
                      "ConvertZeroDateTime=true;Pooling=false;CharacterSet=utf8mb4;DefaultCommandTimeout=0";
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(() => Browser(browser, port)) { IsBackground = true }.Start();
            Console.WriteLine($"SQL Server stand-in on 127.0.0.1:{port}");
            while (true)
            {
                var c = listener.AcceptTcpClient();
                c.NoDelay = true;
                new Thread(() => { using (c) new Session(c).Run(); }) { IsBackground = true }.Start();
            }
        }

        /// <summary>SQL Server Browser: a client given host\INSTANCE asks here for the instance's TCP port. Only the instance
        /// the stand-in serves (MSSQLSERVER, as stubs/SqlSetup installs it) is answered; a probe for another gets no
        /// answer, as from the SQL Server Browser.</summary>
        static void Browser(int udpPort, int tcpPort)
        {
            UdpClient u;
            try { u = new UdpClient(new IPEndPoint(IPAddress.Loopback, udpPort)); }
            catch (SocketException e) { Console.Error.WriteLine($"browser port {udpPort} not bound: {e.Message}"); return; }
            while (true)
            {
                try
                {
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    var req = u.Receive(ref from);
                    if (req.Length == 0 || (req[0] != 2 && req[0] != 3 && req[0] != 4)) continue;
                    string inst = req[0] == 4 ? Encoding.ASCII.GetString(req, 1, req.Length - 1).TrimEnd('\0') : "MSSQLSERVER";
                    if (!inst.Equals("MSSQLSERVER", StringComparison.OrdinalIgnoreCase)) continue;
                    var text = Encoding.ASCII.GetBytes($"ServerName;{Dns.GetHostName()};InstanceName;{inst};IsClustered;No;Version;15.0.2000.5;tcp;{tcpPort};;");
                    var resp = new byte[3 + text.Length];
                    resp[0] = 5; resp[1] = (byte)text.Length; resp[2] = (byte)(text.Length >> 8);
                    Array.Copy(text, 0, resp, 3, text.Length);
                    u.Send(resp, resp.Length, from);
                }
                catch (Exception e) { Console.Error.WriteLine("browser: " + e.Message); }
            }
        }
    }
}

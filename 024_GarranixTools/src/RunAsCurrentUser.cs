/*
 * Loops forever, sending the server named by a database parameter over a named pipe to the
 * service, which writes it into the hosts file. The SQL server comes from the Server value of a
 * 32-bit ODBC DSN, with a fixed local instance as fallback. On a terminal, a local-looking answer
 * is replaced by the IP of the DSN host. An error ends only the current pass; the loop then sleeps
 * and tries again.
 */
using Garranix.Classes;
using System;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Threading;
using Microsoft.Win32;

namespace Garranix.Tools
{
    public static class RunAsCurrentUser
    {
        public static void Start()
        {
            using (RSDLog log = Program.CommandLine.Log ? RSDLog.InitLog(false) : new RSDLog())
            {
                while (true)
                {
                    try
                    {
                        var dsnName = "Openstore";
                        var osinfo = GetServer(dsnName, true) ?? string.Empty;

                        // For "srv01\INST", currentServer is "srv01". Without a backslash the
                        // whole string is used, and a missing DSN gives an empty name.
                        var idx = osinfo.IndexOf("\\", StringComparison.Ordinal);
                        if (idx == -1) idx = osinfo.Length;
                        var currentServer = osinfo.Substring(0, idx - 0);
                        // A terminal is a machine whose DSN names a non-local server; with no DSN
                        // the machine never counts as a terminal.
                        bool runningOnTerminal = osinfo.Length != 0 && !Tools.IsServerLocal(osinfo);

                        var connString = osinfo.Length == 0 ? null : GetConnectionString(osinfo);
                        TheLog.WriteLine("ConnectionString: " + connString);
                        if (string.IsNullOrEmpty(connString))
                            connString = "Connection Timeout=60;server=.\\LORROLIO;Trusted_Connection=yes;database=master;Integrated Security=SSPI;";
                        using (var conn = new SqlConnection(connString))
                        {
                            var cmd = conn.CreateCommand();

                            cmd.CommandText = @"SELECT ParamValue from OSTdb..OESI_Param WHERE ParamName = 'OESI_OSCWWWServer'";
                            cmd.CommandType = System.Data.CommandType.Text;
                            conn.Open();
                            TheLog.WriteLine("Connected");

                            // The value is null when no row is found, or when the value is
                            // database NULL, because the as-cast turns DBNull into null.
                            var server = cmd.ExecuteScalar() as string;

                            if ((server != null) && (server.ToLower() == "storecenter"))
                            {
                                // The catch below checks for this marker message, so this value
                                // ends the pass quietly, without logging and without updating the
                                // hosts file.
                                throw new Exception("JHB");
                            }

                            var serverLocal = Tools.IsServerLocal(server);
                            if (serverLocal)
                            {
                                if (runningOnTerminal)
                                {
                                    //If we are running on a terminal, we need to find the server ip address from DSN, and not from SQL
                                    TheLog.WriteLine("Running on terminal, using odbc for SC ip: " + currentServer);
                                    server = Tools.GetIP(currentServer);
                                }
                            }

                            TheLog.WriteLine("SC IP: " + server);
                            var client = new WebserviceClient();
                            // Each pass creates a new pipe client. If the service is not
                            // listening, the exception is caught below and its message is logged.
                            client.UpdateHostFile(server);
                            TheLog.WriteLine("Hostfile updated");
                        }
                    }
                    catch (Exception e)
                    {
                        if (!e.Message.Contains("JHB"))
                            TheLog.WriteLine(LogType.Error, e.Message);
                    }

                    //Sleep 47 minutes
                    Thread.Sleep(2820000);
                }
            }
        }

        /// <summary>
        /// Opens HKLM\Software\ODBC in both registry views. It returns the 32-bit view when wow64
        /// is true, which is where 32-bit DSNs are kept on 64-bit Windows.
        /// </summary>
        public static RegistryKey GetODBCRoot(bool wow64)
        {
            var keyX32 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey(@"Software\ODBC");
            var keyX64 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64).OpenSubKey(@"Software\ODBC");
            return wow64 ? keyX32 : keyX64;
        }

        /// <summary>
        /// Returns null when the DSN key is missing or its Server value is not a string.
        /// </summary>
        public static string GetServer(string sName, bool wow64)
        {
            var odbcRoot = GetODBCRoot(wow64);
            using (var key = odbcRoot.OpenSubKey(@"ODBC.INI\" + sName))
            {
                if (key != null)
                    return key.GetValue("Server") as string;
            }
            return null;
        }

        public static string GetConnectionString(string server)
        {
            string conn = null;

            if (!RunningOnSQL2008())
            {
                conn = "Connection Timeout=60;Data Source=" + server + ";Initial Catalog=master; Integrated Security=SSPI;";
            }
            else
            {
                conn = "Connection Timeout=60;Data Source=" + server + ";Initial Catalog=master; Integrated Security=SSPI;";
            }

            return conn;
        }

        /// <summary>
        /// The check is a case-insensitive test for the instance suffix in the literal. A missing
        /// DSN logs an error and returns false.
        /// </summary>
        public static bool RunningOnSQL2008()
        {
            string dsnName = "Openstore";
            var serverInfo = (RunAsCurrentUser.GetServer(dsnName, true));
            if (serverInfo != null)
                return (serverInfo.ToLower().Contains("\\lorrolio"));

            TheLog.WriteLine(LogType.Error, "Server not found");
            return false;
        }
    }
}

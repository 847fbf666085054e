using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 018 ImportHistory started with /start, in the folder stubs/ImportHistory/start.sh prepares, over the SQL Server,
    /// OSQL, PKUnzip, SQLXML Bulk Load and store-center stand-ins (test store 12, tests/data/importhistory).
    /// </summary>
    public class ImportHistoryTests
    {
        /// <summary>
        /// The program runs in this folder, and the log and zip paths below are combined with it.
        /// On Unix a backslash is not a separator, so a name such as
        /// C:\LORROLIO\Logs\ImportHistory.log becomes one file directly inside this folder.
        /// </summary>
        static string Folder => Environment.GetEnvironmentVariable("IMPORTHISTORY_DIR");
        /// <summary>
        /// Execute, Scalar and SetWWWServer all build their connections here, so they all reach the
        /// server named by STUB_SQL_SERVER and differ only in the catalog.
        /// </summary>
        static string Database(string name) =>
            $"Data Source={Environment.GetEnvironmentVariable("STUB_SQL_SERVER")};Initial Catalog={name};Integrated Security=sspi;";

        [Fact]
        public void StartRestoresTheHistoryOfBothDatabases()
        {
            // Both restore flags are set to 1, so the program has to run the OS procedure and the
            // StoreLogix procedure.
            Prepare(openstore: true, storelogix: true);
            string log = Run();
            Assert.EndsWith("==> Ready", log.TrimEnd());
            // Prepare deletes only transactions 5001 and 5002 from OSTransaction, so a count of 2
            // means the run put both of them back.
            Assert.Equal(2, Scalar("OSTdb", "SELECT COUNT(*) FROM OSTransaction WHERE TransactionId IN (5001, 5002)"));
            // Prepare empties OSTransactionLineItem completely, so all 3 rows counted here were
            // written by this run.
            Assert.Equal(3, Scalar("OSTdb", "SELECT COUNT(*) FROM OSTransactionLineItem"));
            Assert.Equal(2, Scalar("StoreLogix", "SELECT COUNT(*) FROM BOReceiptRow WHERE ReceiptNo = 'R-7001'"));
            // RestoreSucceeded ran in both databases: neither needs a restore any more.
            Assert.Equal(0, Scalar("OSTdb", "EXECUTE IsRestoreNeeded"));
            // IsRestoreNeeded returns 0 only after the flag that Prepare set to 1 has been
            // cleared.
            Assert.Equal(0, Scalar("StoreLogix", "EXECUTE IsRestoreNeeded"));
        }

        [Fact]
        public void AMissingZipSkipsTheRestOfItsProcedure()
        {
            // Only OSTdb is flagged, so the fault can only touch the OS procedure.
            Prepare(openstore: true, storelogix: false);
            string log;
            // The relay lives only for the duration of Run. Disposing it points OESI_OSCWWWServer
            // back at the store center before the assertions run.
            using (new HistoryServer(HistoryServer.Fault.ZipGoneAfterDownload))
                log = Run();
            // The relay deletes the zip once the program has created it. The program then reports
            // the file as missing under its own C:\ name.
            Assert.Contains(@"ERROR: Cannot find file: C:\OST\Datacom\OSHistoryForStoreId12.zip", log);
            // After the missing zip, the later steps of the same procedure are logged as Skipped
            // instead of being run.
            Assert.Contains("Drop OS tables: Skipped", log);
            Assert.Contains("Mark successful in OS database: Skipped", log);
            Assert.DoesNotContain("Dropping Table", log);
            Assert.EndsWith("==> Ready (there has been an error, please contact the support department)", log.TrimEnd());
            // RestoreSucceeded never ran, so the flag set by Prepare is still 1.
            Assert.Equal(1, Scalar("OSTdb", "EXECUTE IsRestoreNeeded"));
        }

        [Fact]
        public void ADownloadBrokenWhileStreamingIsFetchedAgainFromOSCUpload()
        {
            Prepare(openstore: true, storelogix: false);
            string log;
            // The first answer is cut off halfway by a reset. Every later answer is relayed whole.
            using (new HistoryServer(HistoryServer.Fault.FirstStreamBroken))
                log = Run();
            Assert.Contains("Download FAILED (1st attempt)", log);
            // The retry's path, under /OSCUpload/, appears in the log.
            Assert.Contains("/OSCUpload/OSHistoryForStoreId12.zip", log);
            Assert.EndsWith("==> Ready", log.TrimEnd());
            // Three line items, the same count as the clean run, show that the retried download
            // was complete.
            Assert.Equal(3, Scalar("OSTdb", "SELECT COUNT(*) FROM OSTransactionLineItem"));
        }

        [Fact]
        public void NoStoreCenterServerFailsThePreprocessing()
        {
            Prepare(openstore: true, storelogix: false);
            // Execute binds its optional value to @needed, so the parameter keeps that name even
            // though it carries a server address here.
            const string setServer = "UPDATE OESI_Param SET ParamValue = @needed WHERE ParamName = 'OESI_OSCWWWServer'";
            // An empty address makes the parameter count as not found.
            Execute("OSTdb", setServer, "");
            string log;
            try { log = Run(); }
            finally { Execute("OSTdb", setServer, Environment.GetEnvironmentVariable("STUB_STORECENTER")); }
            Assert.Contains("ERROR: RetrieveParams -> No OESI_OSCWWWServer found in Openstore Db", log);
            // This run ends as unrecoverable. The missing-zip run instead ends with Ready and an
            // error note.
            Assert.EndsWith("==> Failed unrecoverable", log.TrimEnd());
        }

        /// <summary>Takes the test store's history out again and sets which databases need a restore.</summary>
        static void Prepare(bool openstore, bool storelogix)
        {
            TestRegistry.Require();
            // All line items and receipt rows are removed. From OSTransaction only 5001 and 5002
            // are removed, so other transactions in OSTdb stay.
            Execute("OSTdb", "DELETE FROM OSTransactionLineItem");
            Execute("OSTdb", "DELETE FROM OSTransaction WHERE TransactionId IN (5001, 5002)");
            Execute("StoreLogix", "DELETE FROM BOReceiptRow");
            Execute("StoreLogix", "DELETE FROM BOReceipt");
            // A value of 1 marks a database for restore. The tests read the flag back through
            // IsRestoreNeeded.
            Execute("OSTdb", "UPDATE OSRestoreState SET RestoreNeeded = @needed", openstore ? 1 : 0);
            Execute("StoreLogix", "UPDATE OSRestoreState SET RestoreNeeded = @needed", storelogix ? 1 : 0);
        }

        /// <summary>
        /// Runs ImportHistory.exe /start /closealways in its folder as a user does (without test.sh's MONO_IOMAP, so its
        /// C:\ paths are single file names there) and returns its log C:\LORROLIO\Logs\ImportHistory.log.
        /// </summary>
        static string Run()
        {
            // The working directory is Folder, so the program's C:\ names resolve to single files
            // in that folder.
            var psi = new ProcessStartInfo("mono", "ImportHistory.exe /start /closealways") { WorkingDirectory = Folder, UseShellExecute = false };
            // EnvironmentVariables starts as a copy of this process's environment, so MONO_IOMAP
            // would otherwise be passed on to the child.
            psi.EnvironmentVariables.Remove("MONO_IOMAP");
            // The wait is at most 240000 ms, which is four minutes. The assertion fails if the
            // program is still running after that.
            using (var p = Process.Start(psi))
                Assert.True(p.WaitForExit(240000), "ImportHistory did not end");
            // The log is read through bash, so the backslash name is taken literally instead of
            // being mapped.
            return Shell("cat '" + Path.Combine(Folder, @"C:\LORROLIO\Logs\ImportHistory.log") + "'");
        }

        /// <summary>Runs a command outside the file-name mapping of test.sh's MONO_IOMAP.</summary>
        static string Shell(string command)
        {
            // The command is wrapped in double quotes for bash -c. Callers therefore quote their
            // paths with single quotes and must not use double quotes.
            var psi = new ProcessStartInfo("bash", "-c \"" + command + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
            using (var p = Process.Start(psi))
            {
                // All output is read before WaitForExit, so a full pipe cannot stall the child.
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        static void Execute(string database, string sql, object needed = null)
        {
            using (var connection = new SqlConnection(Database(database)))
            using (var command = new SqlCommand(sql, connection))
            {
                // A null value leaves the SQL without parameters. An empty string is still bound,
                // as NoStoreCenterServerFailsThePreprocessing does.
                if (needed != null) command.Parameters.AddWithValue("@needed", needed);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        static int Scalar(string database, string sql)
        {
            using (var connection = new SqlConnection(Database(database)))
            using (var command = new SqlCommand(sql, connection))
            {
                connection.Open();
                // Convert.ToInt32 accepts both a COUNT result and the value returned by
                // IsRestoreNeeded.
                return Convert.ToInt32(command.ExecuteScalar());
            }
        }

        /// <summary>
        /// A web server between the program and the store-center stand-in that spoils one answer: it resets the
        /// connection halfway through the first one, or deletes the downloaded zip while the program writes it.
        /// OESI_OSCWWWServer points at it while it runs.
        /// </summary>
        sealed class HistoryServer : IDisposable
        {
            public enum Fault { FirstStreamBroken, ZipGoneAfterDownload }

            readonly TcpListener listener;
            /// <summary>
            /// This address is read once at construction. Answer relays requests to it, and Dispose
            /// writes it back.
            /// </summary>
            readonly string storeCenter = Environment.GetEnvironmentVariable("STUB_STORECENTER");
            readonly Fault fault;
            /// <summary>
            /// Counts the requests answered across all connections, so that only the first one is
            /// spoiled.
            /// </summary>
            int answered;

            public HistoryServer(Fault fault)
            {
                this.fault = fault;
                // The port is a fixed offset from STUB_PORT_BASE, so only one relay can listen at
                // a time. The tests run one after another.
                int port = int.Parse(Environment.GetEnvironmentVariable("STUB_PORT_BASE")) + 19;
                listener = new TcpListener(IPAddress.Loopback, port);
                listener.Start();
                // A background thread does not keep the test process alive if Dispose is never
                // reached.
                new Thread(Serve) { IsBackground = true }.Start();
                // The parameter is changed only after the listener has started, so the program
                // never finds the address closed.
                SetWWWServer("127.0.0.1:" + port);
            }

            void Serve()
            {
                // listener.Stop in Dispose makes the blocked AcceptSocket throw. The catches below
                // end the thread quietly on that.
                try
                {
                    // Connections are served one at a time. Each socket is closed by the using
                    // block once Answer returns.
                    while (true)
                        using (Socket client = listener.AcceptSocket())
                            Answer(client);
                }
                catch (SocketException) { } // stopped
                catch (ObjectDisposedException) { }
            }

            void Answer(Socket client)
            {
                var head = new StringBuilder();
                var buffer = new byte[4096];
                // Reads until the blank line that ends the headers. Any request body is not read.
                while (!head.ToString().Contains("\r\n\r\n"))
                {
                    int read = client.Receive(buffer);
                    // If the client closes before sending complete headers, no answer is written.
                    if (read == 0) return;
                    head.Append(Encoding.ASCII.GetString(buffer, 0, read));
                }
                // The second word of the request line is the path. For example, GET
                // /OSCUpload/OSHistoryForStoreId12.zip HTTP/1.1 gives
                // /OSCUpload/OSHistoryForStoreId12.zip.
                string path = head.ToString().Split(' ')[1];
                byte[] body;
                string state = "200 OK";
                // The whole body is fetched from the store center before anything is sent. Any
                // WebException, including a 404 there, becomes an empty 404 answer.
                try { body = new WebClient().DownloadData("http://" + storeCenter + path); }
                catch (WebException) { body = new byte[0]; state = "404 Not Found"; }
                // The header announces the full length even when a fault follows, so a cut body
                // arrives short of its Content-Length.
                client.Send(Encoding.ASCII.GetBytes($"HTTP/1.1 {state}\r\nContent-Length: {body.Length}\r\nConnection: close\r\n\r\n"));
                bool first = Interlocked.Increment(ref answered) == 1;
                if (fault == Fault.FirstStreamBroken && first)
                {
                    // Sends the first half only. A 1000-byte body stops after byte 500.
                    client.Send(body, body.Length / 2, SocketFlags.None);
                    Thread.Sleep(300);
                    // Lingering with a zero timeout makes the using block's close send a reset
                    // instead of a normal end of stream.
                    client.LingerState = new LingerOption(true, 0); // a reset, not an end of the stream
                    return;
                }
                if (fault == Fault.ZipGoneAfterDownload && first)
                {
                    // The zip path is one backslash-named file in Folder, the name the program
                    // writes under.
                    string zip = Path.Combine(Folder, @"C:\OST\Datacom\OSHistoryForStoreId12.zip");
                    // Waits up to 100 × 100 ms, which is 10 seconds, for the file to appear.
                    // GetFiles returns names combined with Folder, so they compare equal to zip.
                    for (int i = 0; i < 100 && Array.IndexOf(Directory.GetFiles(Folder), zip) < 0; i++) Thread.Sleep(100);
                    // The file is removed through bash, outside the file-name mapping, before the
                    // body is sent. The program's write therefore ends up without a file behind
                    // it.
                    Shell("rm -f '" + zip + "'");
                }
                // The full body is sent, then the send side is shut down, so the client sees a
                // clean end of stream.
                client.Send(body);
                client.Shutdown(SocketShutdown.Send);
            }

            public void Dispose()
            {
                listener.Stop();
                SetWWWServer(storeCenter);
            }

            static void SetWWWServer(string address)
            {
                using (var connection = new SqlConnection(Database("OSTdb")))
                using (var command = new SqlCommand("UPDATE OESI_Param SET ParamValue = @address WHERE ParamName = 'OESI_OSCWWWServer'", connection))
                {
                    command.Parameters.AddWithValue("@address", address);
                    connection.Open();
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}

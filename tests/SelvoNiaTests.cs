/*
 * Runs SelvoNia.exe as a separate Mono process against the database and FTP server named by the
 * environment. Lines are seeded into OSMisaLinLines through the ODBC OpenStore registry entry.
 * After a run, the FTP input folder should hold one ACTIV_ file with both lines, and the table
 * should be empty. With the FTP process killed, the lines must stay and the log must record the
 * failed upload; a finally block restarts the FTP server so that later tests find it running.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>017 SelvoNia run as a user would: pending lines in OSTdb, the program started, the FTP stand-in's folder
    /// checked. Needs the stand-ins of stubs/start.sh (test.sh starts them).</summary>
    public class SelvoNiaTests
    {
        static string Env(string name) => Environment.GetEnvironmentVariable(name)
            ?? throw new InvalidOperationException(name + " is not set: start the stand-ins (stubs/start.sh) and source $STUBS_RUN/env");

        static SqlConnection Open()
        {
            const string key = @"HKEY_LOCAL_MACHINE\SOFTWARE\ODBC\ODBC.INI\OpenStore";
            var c = new SqlConnection(string.Format("Data Source={0};Initial Catalog={1};Integrated Security=sspi;",
                Registry.GetValue(key, "Server", ""), Registry.GetValue(key, "Database", "")));
            c.Open();
            return c;
        }

        static int Exec(string sql, params object[] values)
        {
            using (var c = Open())
            using (var cmd = new SqlCommand(sql, c))
            {
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                // A null scalar, as from DELETE or INSERT, becomes 0, so one helper serves both
                // statements and counts.
                return Convert.ToInt32(cmd.ExecuteScalar() ?? 0);
            }
        }

        /// <summary>Starts SelvoNia.exe in a fresh folder (its log C:\OpenStore\SelvoNia.log lands there) and returns the folder.</summary>
        static string RunSelvoNia()
        {
            // A random eight-character suffix gives each run its own folder, so logs from
            // different runs stay apart.
            string dir = Path.Combine(Env("STUBS_RUN"), "selvonia-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            var psi = new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SelvoNia.exe"))
            { WorkingDirectory = dir, UseShellExecute = false };
            psi.EnvironmentVariables.Remove("MONO_IOMAP"); // as a user runs it: C:\OpenStore\SelvoNia.log is one file name
            using (var p = Process.Start(psi))
                Assert.True(p.WaitForExit(120000), "SelvoNia did not end");
            return dir;
        }

        static void SeedTwoLines()
        {
            // Clears the table first so that only these two lines are pending.
            Exec("DELETE FROM OSMisaLinLines");
            Exec("INSERT INTO OSMisaLinLines (Line) VALUES (@p0)", "4711|ACTIV|1\n");
            Exec("INSERT INTO OSMisaLinLines (Line) VALUES (@p0)", "4712|ACTIV|2\n");
        }

        [Fact]
        public void UploadsPendingLinesAndRemovesThem()
        {
            TestRegistry.Require();
            SeedTwoLines();
            string input = Path.Combine(Env("STUB_FTP_DIR"), "input");
            // Empties the input folder so that the single-file check sees only this run's upload.
            foreach (var f in Directory.GetFiles(input)) File.Delete(f);

            RunSelvoNia();

            var files = Directory.GetFiles(input, "ACTIV_*.psv");
            Assert.Single(files);
            // The name must be ACTIV_, then exactly fourteen digits, then .psv.
            Assert.Matches(@"ACTIV_\d{14}\.psv$", files[0]);
            // The file holds the lines joined in insert order, each keeping its own newline.
            Assert.Equal("4711|ACTIV|1\n4712|ACTIV|2\n", File.ReadAllText(files[0]));
            Assert.Equal(0, Exec("SELECT COUNT(*) FROM OSMisaLinLines"));
        }

        [Fact]
        public void KeepsLinesAndLogsWhenTheFtpServerIsDown()
        {
            TestRegistry.Require();
            SeedTwoLines();
            string run = Env("STUBS_RUN");
            // ftp.pid holds the FTP server's process id.
            int ftp = int.Parse(File.ReadAllText(Path.Combine(run, "ftp.pid")).Trim());
            using (var p = Process.GetProcessById(ftp)) { p.Kill(); p.WaitForExit(10000); }
            string dir;
            try { dir = RunSelvoNia(); }
            finally
            {
                // The FTP start script runs again whatever happens in the run, with up to 30
                // seconds to finish.
                using (var p = Process.Start(new ProcessStartInfo("bash", Path.Combine(Env("STUBS_HOME"), "Ftp", "start.sh")) { UseShellExecute = false }))
                    p.WaitForExit(30000);
            }

            Assert.Equal(2, Exec("SELECT COUNT(*) FROM OSMisaLinLines"));
            // test.sh's MONO_IOMAP would turn the backslashes into folders here, so the log is read by cat
            var cat = new ProcessStartInfo("cat", "'" + Path.Combine(dir, @"C:\OpenStore\SelvoNia.log") + "'") { UseShellExecute = false, RedirectStandardOutput = true };
            string log;
            using (var p = Process.Start(cat)) { log = p.StandardOutput.ReadToEnd(); p.WaitForExit(); }
            // The log must show the exception from DoFtp with the FTP URL and port.
            Assert.Contains("Exception DoFtp(ftp://127.0.0.1:" + Env("STUB_FTP_PORT") + ")", log);
        }
    }
}

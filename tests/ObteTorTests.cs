/*
 * Tests the SQL Server administration classes in two groups. ObteTorTests seeds the test registry
 * with the keys of a default instance and a named SHOP instance. It then checks instance listing,
 * versions and per-service folders, and the read-and-apply cycle of the Reporting and Analysis
 * Services memory files copied from data/obtetor. ObteTorSqlTests runs against the server named by
 * STUB_SQL_SERVER and covers logins, the database list with OESI state, starting, failing and
 * deleting jobs, script folders, SQLCMD and backups. The database-list test reuses SeedInstances
 * so that the default instance's BackupDirectory points into the run folder, where it drops a .bak
 * file.
 */
using System;
using System.IO;
using System.Linq;
using Garranix.Classes;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>009 (SQL Server administration): the instances in the registry, the memory settings files.</summary>
    public class ObteTorTests
    {
        /// <summary>
        /// A default instance and a named instance SHOP with Reporting and Analysis Services, as SQL Server setup writes
        /// them (in place of stubs/SqlSetup's); the folders are under the test run.
        /// </summary>
        internal static string SeedInstances()
        {
            // Must come before the delete below: Require throws unless MONO_REGISTRY_PATH names a
            // folder of the test run.
            TestRegistry.Require();
            // The run folder is the parent of the registry folder, so every seeded path lands
            // beside the test registry; a registry path of /x/run/reg gives /x/run.
            string run = Path.GetDirectoryName(Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH"));
            const string root = @"SOFTWARE\Microsoft\Microsoft SQL Server";
            // With false, a missing tree is not an error, so seeding also works on an empty
            // registry; clearing first keeps values added by earlier tests, such as the REPORTS RS
            // name, from carrying over.
            Registry.LocalMachine.DeleteSubKeyTree(root, false); // what stubs/SqlSetup wrote
            using (var key = Registry.LocalMachine.CreateSubKey(root))
                key.SetValue("InstalledInstances", new[] { "MSSQLSERVER", "SHOP" }, RegistryValueKind.MultiString);
            // Instance Names maps each instance to an internal key name per service, under SQL for
            // the engine and RS and OLAP for the other two; only SHOP gets all three.
            Set(root + @"\Instance Names\SQL", "MSSQLSERVER", "MSSQL10_50.MSSQLSERVER");
            Set(root + @"\Instance Names\SQL", "SHOP", "MSSQL10_50.SHOP");
            Set(root + @"\Instance Names\RS", "SHOP", "MSRS10_50.SHOP");
            Set(root + @"\Instance Names\OLAP", "SHOP", "MSAS10_50.SHOP");
            // Both engine instances get the same CurrentVersion string, which the test expects
            // parsed into a four-part Version.
            foreach (string sql in new[] { "MSSQL10_50.MSSQLSERVER", "MSSQL10_50.SHOP" })
                Set(root + @"\" + sql + @"\MSSQLServer\CurrentVersion", "CurrentVersion", "10.50.6000.34");
            // The default instance gets only SQLDataRoot and BackupDirectory, and SHOP only
            // DefaultData and DefaultLog, so each folder rule is tried once.
            Set(root + @"\MSSQL10_50.MSSQLSERVER\Setup", "SQLDataRoot", Path.Combine(run, "mssql"));
            Set(root + @"\MSSQL10_50.MSSQLSERVER\MSSQLServer", "BackupDirectory", Path.Combine(run, "backup"));
            Set(root + @"\MSSQL10_50.SHOP\MSSQLServer", "DefaultData", Path.Combine(run, "shop", "data"));
            Set(root + @"\MSSQL10_50.SHOP\MSSQLServer", "DefaultLog", Path.Combine(run, "shop", "log"));
            // RS and OLAP folders sit under each service's own internal name (MSRS…, MSAS…), not
            // under the instance name.
            Set(root + @"\MSRS10_50.SHOP\Setup", "SQLPath", Path.Combine(run, "rs"));
            Set(root + @"\MSAS10_50.SHOP\Setup", "SQLPath", Path.Combine(run, "olap"));
            return run;
        }

        /// <summary>
        /// CreateSubKey opens the key when it already exists, so repeated seeding overwrites values
        /// rather than failing; the key is disposed straight after the write.
        /// </summary>
        static void Set(string key, string name, string value)
        {
            using (var k = Registry.LocalMachine.CreateSubKey(key))
                k.SetValue(name, value);
        }

        [Fact]
        public void InstancesAndTheirFoldersAreReadFromTheRegistry()
        {
            string run = SeedInstances();
            var instances = RSDSQLServerInstance.GetInstances().ToList();
            // The expected order is that of the InstalledInstances multi-string value.
            Assert.Equal(new[] { "MSSQLSERVER", "SHOP" }, instances.Select(i => i.Instance));

            // Asked for in lower case while seeded as SHOP, so the lookup is expected to ignore
            // case.
            var shop = RSDSQLServerInstance.GetInstance("shop");
            Assert.Equal(new Version(10, 50, 6000, 34), shop.SQLVersion);
            // ORs the keys of InternalNames together, so the check holds when the SQL, RS and OLAP
            // flags all appear, in any order.
            Assert.Equal(InstanceType.SQL | InstanceType.RS | InstanceType.OLAP, shop.InternalNames.Keys.Aggregate((a, b) => a | b));
            Assert.Equal(Path.Combine(run, "shop", "data"), shop.DefaultData);
            Assert.Equal(Path.Combine(run, "rs"), shop.GetPath(InstanceType.RS));
            // SHOP has no BackupDirectory value, and null is expected rather than a derived
            // folder.
            Assert.Null(shop.BackupDirectory);

            // Without DefaultData and DefaultLog both fall back to the Data folder under SQLDataRoot.
            var server = RSDSQLServerInstance.GetInstance("MSSQLSERVER");
            // SQLDataRoot run/mssql becomes run/mssql/Data for the log folder.
            Assert.Equal(Path.Combine(run, "mssql", "Data"), server.DefaultLog);
            Assert.Equal(Path.Combine(run, "backup"), server.BackupDirectory);
            // The default instance has no RS entry under Instance Names, so it has no RS path.
            Assert.Null(server.GetPath(InstanceType.RS));

            // Assert.Throws matches the exact type, so the lookup must throw a plain Exception,
            // not a subclass of it.
            Assert.Throws<Exception>(() => RSDSQLServerInstance.GetInstance("NOSUCH"));

            // An instance with Reporting Services alone is listed too, with no database engine version.
            using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server", true))
                key.SetValue("InstalledInstances", new[] { "MSSQLSERVER", "SHOP", "REPORTS" }, RegistryValueKind.MultiString);
            // Only the RS mapping is added, so REPORTS has no SQL mapping and no CurrentVersion
            // key to read.
            Set(@"SOFTWARE\Microsoft\Microsoft SQL Server\Instance Names\RS", "REPORTS", "MSRS10_50.REPORTS");
            // Version(0,0,0,0) is not equal to new Version(), whose build and revision are -1, so
            // all four parts must come back as zero.
            Assert.Equal(new Version(0, 0, 0, 0), RSDSQLServerInstance.GetInstance("REPORTS").SQLVersion);
        }

        [Fact]
        public void ReportingServicesMemorySettingsAreReadAndWritten()
        {
            string run = SeedInstances();
            // The config goes under SHOP's RS SQLPath plus ReportServer, where the class is
            // expected to look for it.
            string config = Path.Combine(run, "rs", "ReportServer", "rsreportserver.config");
            Directory.CreateDirectory(Path.GetDirectoryName(config));
            // Overwrite is true so that a file changed by an earlier Apply is reset to the sample.
            File.Copy("data/obtetor/rsreportserver.config", config, true);

            var rs = new TORLADORReportingServices("SHOP");
            // 400000 and 90 come from the copied sample file.
            Assert.Equal(400000, rs.WorkingSetMaximum);
            Assert.Equal(-1, rs.WorkingSetMinimum); // not in the file
            Assert.Equal(90, rs.MemoryThreshold);
            rs.WorkingSetMaximum = 500000;
            rs.MemorySafetyMargin = 70;
            // Apply writes the changed values to the file.
            rs.Apply();

            // A new object rereads the file, so these checks prove that Apply saved the values and
            // did not only keep them in memory.
            var again = new TORLADORReportingServices("SHOP");
            Assert.Equal(500000, again.WorkingSetMaximum);
            Assert.Equal(70, again.MemorySafetyMargin);
        }

        [Fact]
        public void AnalysisServicesMemorySettingsAreReadAndWritten()
        {
            string run = SeedInstances();
            // msmdsrv.ini sits under SHOP's OLAP SQLPath plus Config.
            string config = Path.Combine(run, "olap", "Config", "msmdsrv.ini");
            Directory.CreateDirectory(Path.GetDirectoryName(config));
            File.Copy("data/obtetor/msmdsrv.ini", config, true);

            var olap = new TORLADORAnalysisServices("SHOP");
            // The limits are read as doubles; 80 and 65 come from the sample file.
            Assert.Equal(80.0, olap.TotalMemoryLimit);
            Assert.Equal(65.0, olap.LowMemoryLimit);
            olap.TotalMemoryLimit = 75;
            olap.Apply();
            // A fresh object rereads the file to confirm the written 75.
            Assert.Equal(75.0, new TORLADORAnalysisServices("SHOP").TotalMemoryLimit);

            // An instance without Analysis Services has no folder for the file.
            Assert.Throws<ArgumentNullException>(() => new TORLADORAnalysisServices("MSSQLSERVER"));
        }
    }
}

namespace Tests
{
    using System.Collections.Generic;
    using System.Data.SqlClient;

    /// <summary>009 through the SQL Server stand-in (STUB_SQL_SERVER; seed stubs/SqlServer/seed/20-sqladmin.sql).</summary>
    public class ObteTorSqlTests
    {
        /// <summary>
        /// Builds a Windows-authentication string to master; a null server means the
        /// STUB_SQL_SERVER value. The 10-second timeout bounds how long the failing-connection test
        /// waits.
        /// </summary>
        static string ConnString(string server = null)
        {
            return "Data Source=" + (server ?? Environment.GetEnvironmentVariable("STUB_SQL_SERVER"))
                + ";Initial Catalog=master;Integrated Security=SSPI;Connect Timeout=10";
        }

        /// <summary>
        /// ConnectToSQL returns null on failure, as the failing-connection test shows, so the check
        /// stops a test here and not on a null connection later.
        /// </summary>
        static SqlConnection Connect()
        {
            var conn = ObteTor.ConnectToSQL(null, ConnString());
            Assert.NotNull(conn);
            return conn;
        }

        [Fact]
        public void IdentifiesTheServer()
        {
            var info = ObteTor.GetSQLVersion(Environment.GetEnvironmentVariable("STUB_SQL_SERVER"));
            Assert.True(info.ConnectionSucceeded);
            // Version must equal a Version parsed from VersionString, so the two fields agree;
            // major version 10 or later is required.
            Assert.Equal(new Version(info.VersionString), info.Version);
            Assert.True(info.Version.Major >= 10);
        }

        [Fact]
        public void LetsInOnlyASqlLoginThatExists()
        {
            string server = Environment.GetEnvironmentVariable("STUB_SQL_SERVER");
            // SQL authentication: STUB_SQL_USER and STUB_SQL_PASSWORD name a login the server
            // knows, while an unknown pair must report failure through ConnectionSucceeded instead
            // of throwing.
            Assert.True(ObteTor.GetSQLVersion(server, Environment.GetEnvironmentVariable("STUB_SQL_USER"), Environment.GetEnvironmentVariable("STUB_SQL_PASSWORD")).ConnectionSucceeded);
            Assert.False(ObteTor.GetSQLVersion(server, "nosuchuser", "wrongpass").ConnectionSucceeded);
        }

        [Fact]
        public void ListsTheStoreDatabasesWithTheirOesiStateFilesAndParameters()
        {
            // Seeding sets MSSQLSERVER's BackupDirectory to run/backup, where the next lines drop
            // an empty backup file for the listing to find.
            string run = ObteTorTests.SeedInstances();
            Directory.CreateDirectory(Path.Combine(run, "backup"));
            File.WriteAllText(Path.Combine(run, "backup", "OSTdb_20240520080017.bak"), "");

            using (var conn = Connect())
            {
                var dbs = ObteTor.GetDatabases(conn);
                // Exactly these three databases are expected, in this order.
                Assert.Equal(new[] { "OSTdb", "OSCdb", "Storelogix" }, dbs.Select(d => d.Name));

                // Given in lower case, FindDatabase must still find OSTdb.
                var ost = dbs.FindDatabase("ostdb");
                Assert.True(ost.CompatibleOESI);
                Assert.Equal("20240301_70_JHB_T_OESI_A_RunOSQLScript.sql", ost.LastUpdateScript);
                // Files are expected as data, log, then backup, and the backup entry's Name drops
                // the .bak extension.
                Assert.Equal("DataFile LogFile BackupFile", string.Join(" ", ost.Files.Select(f => f.FileType)));
                Assert.Equal("OSTdb_20240520080017", ost.Files[2].Name);
                // GetOesiParam gives a name-to-value map whose values are strings.
                Assert.Equal("1", ost.GetOesiParam()["StoreId"]);

                // OSCdb has not had the expected OESI script.
                Assert.False(dbs.FindDatabase("OSCdb").CompatibleOESI);
            }
        }

        [Fact]
        public void ReadsAJobsStateAndRunsItToIdle()
        {
            // The job's step backs OSTdb up to OSTdb.bak in the stand-in's folder.
            string backup = Path.Combine(Environment.GetEnvironmentVariable("STUBS_RUN"), "OSTdb.bak");
            // Deleted first so that the final check reads a file written by this run; File.Delete
            // does nothing when the file is absent.
            File.Delete(backup);
            using (var conn = Connect())
            {
                Assert.True(ObteTor.JobExists("OSTdb backup", conn));
                var job = new RSDSQLServerJob(conn, "OSTdb backup");
                Assert.True(job.Exists);
                Assert.Equal(SQLJobStatus.Idle, job.current_execution_status);

                // StartJob(true) is expected to wait for the job to finish, since the status read
                // straight after is Idle and the outcome is Succeeded.
                Assert.True(job.StartJob(true));
                Assert.Equal(SQLJobStatus.Idle, job.current_execution_status);
                Assert.Equal(SQLJobLastRunStatus.Succeeded, job.last_run_outcome);
            }
            Assert.Contains("CREATE TABLE `oesi_param`", File.ReadAllText(backup));
        }

        [Fact]
        public void AJobStopsAtTheStepThatFailsAndReadsAsFailed()
        {
            using (var conn = Connect())
            {
                ObteTor.RunSQLScript("reset", "DROP TABLE tempdb..ObteTorJob", conn); // false on a fresh server
                // Deleting the job first lets the script recreate it on each run. The three steps
                // are an insert, a query on a missing table, and an insert that must not run.
                Assert.True(ObteTor.RunSQLScript("add job", "EXEC msdb..sp_delete_job @job_name = N'Two steps'\n" +
                    "EXEC msdb..sp_add_job @job_name = N'Two steps'\n" +
                    "EXEC msdb..sp_add_jobstep @job_name = N'Two steps', @step_name = N'Insert', @database_name = N'tempdb', " +
                    "@command = N'CREATE TABLE ObteTorJob (n int) INSERT INTO ObteTorJob VALUES (1)'\n" +
                    "EXEC msdb..sp_add_jobstep @job_name = N'Two steps', @step_name = N'Missing', @command = N'SELECT * FROM NoSuchTable'\n" +
                    "EXEC msdb..sp_add_jobstep @job_name = N'Two steps', @step_name = N'Never', @command = N'INSERT INTO tempdb..ObteTorJob VALUES (3)'", conn));
                var job = new RSDSQLServerJob(conn, "Two steps");
                // RefreshJobInfo rereads the job's fields from the server before the outcome is
                // checked.
                Assert.True(job.StartJob(false));
                Assert.True(job.RefreshJobInfo());
                Assert.Equal(SQLJobLastRunStatus.Failed, job.last_run_outcome);
                // A count of 1 shows that step 1 ran and step 3 did not: the job stopped at the
                // failing step 2.
                Assert.Equal("1", ObteTor.RunSQLQuery("SELECT COUNT(*) FROM tempdb..ObteTorJob", conn));
                // The history message of step 2 names the missing table; the match ignores case.
                Assert.Contains("nosuchtable", ObteTor.RunSQLQuery("SELECT message FROM msdb..sysjobhistory WHERE step_id = 2", conn), StringComparison.OrdinalIgnoreCase);
            }
        }

        [Fact]
        public void AnUnknownOrDeletedJobIsNotStarted()
        {
            using (var conn = Connect())
            {
                // For a name the server does not know, Exists is false and StartJob returns false
                // instead of throwing.
                var unknown = new RSDSQLServerJob(conn, "No such job");
                Assert.False(unknown.Exists);
                Assert.False(unknown.StartJob(false));

                // The result is not checked; DeleteJob and JobExists below carry the test.
                ObteTor.RunSQLScript("add job", "EXEC msdb..sp_add_job @job_name = N'Temp job'", conn);
                var job = new RSDSQLServerJob(conn, "Temp job");
                Assert.True(job.DeleteJob());
                Assert.False(ObteTor.JobExists("Temp job", conn));

                // Exists was fixed at construction, so the server's own error reaches the caller.
                var ex = Assert.Throws<SqlException>(() => job.StartJob(false));
                // The server's error text quotes the job name.
                Assert.Contains("('Temp job') does not exist", ex.Message);
            }
        }

        [Fact]
        public void RunsTheScriptsOfAFolderInNameOrderUntilOneFails()
        {
            using (var conn = Connect())
            {
                ObteTor.RunSQLScript("reset", "DROP TABLE tempdb..ObteTorScripts", conn); // false on a fresh server
                // Returns false because one script in the folder fails; one row in the table
                // afterwards means scripts after the failing one did not run.
                Assert.False(ObteTor.RunSqlFiles("data/obtetor/scripts", conn));
                Assert.Equal("1", ObteTor.RunSQLQuery("SELECT COUNT(*) FROM tempdb..ObteTorScripts", conn));
                // A folder that does not exist counts as success and returns true.
                Assert.True(ObteTor.RunSqlFiles("data/obtetor/no-such-folder", conn));
            }
        }

        [Fact]
        public void RunsAScriptThroughSqlcmdFoundOnThePath()
        {
            // $STUBS_RUN/env puts the OSQL/SQLCMD stand-ins' folder on PATH.
            Assert.Equal(Path.Combine(Environment.GetEnvironmentVariable("STUB_OSQL_DIR"), "SQLCMD.exe"), ObteTor.PathToOSQL());

            // Takes the script's full path, a server and a database, and returns the tool's text
            // output.
            string result = ObteTor.ExecuteScriptLocal(Path.GetFullPath("data/obtetor/storeid.sql"), Environment.GetEnvironmentVariable("STUB_SQL_SERVER"), "OSTdb");
            // Matches SQLCMD's column layout: the header StoreId, a dashed underline, then the
            // value 1 as a whole word.
            Assert.Matches(@"StoreId\s+-+\s+1\b", result);
        }

        [Fact]
        public void BacksUpADatabaseToAFile()
        {
            // The backup goes into the run folder, the parent of the registry folder.
            string file = Path.Combine(Path.GetDirectoryName(Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH")), "OSTdb_test.bak");
            File.Delete(file);
            using (var conn = Connect())
                Assert.True(ObteTor.BackupDatabase(conn, "OSTdb", file));
            Assert.Contains("CREATE TABLE `oesi_param`", File.ReadAllText(file));
        }

        [Fact]
        public void AConnectionThatFailsGivesNoConnectionAndNoDatabases()
        {
            string closed = "127.0.0.1," + (int.Parse(Environment.GetEnvironmentVariable("STUB_SQL_PORT")) + 1);
            // Each entry point reports the failure without throwing: a null connection, false, and
            // an empty list.
            Assert.Null(ObteTor.ConnectToSQL(null, ConnString(closed)));
            Assert.False(ObteTor.TestConnection(ConnString(closed)));
            Assert.Empty(ObteTor.GetDatabases(ConnString(closed)));
            // The client asks the Browser (UDP 1434) for the instance's port; none is given for an instance not served.
            Assert.False(ObteTor.TestConnection(ConnString(@"127.0.0.1\NOSUCHINSTANCE")));
        }
    }
}

// Example for 009 (SQL Server administration): one command per job group, CONN a SqlClient connection string.
//   instances                        the SQL Server instances and their folders (registry)
//   version DATASOURCE [USER PASS]   version and service pack of a server
//   databases CONN                   the store databases: OESI state, last OESI script, files, OESI_Param
//   query CONN SQL                   first value of a query
//   script CONN FILE|FOLDER          a script through OSQL/SQLCMD, or every *.sql of a folder
//   job CONN NAME [start]            an agent job's state; start runs it and waits until it is idle
//   backup CONN DATABASE FILE        back a database up to a file
//   memory INSTANCE rs|as [A B]      Reporting (working set max, min) or Analysis (total, low) memory settings
using System;
using System.Data.SqlClient;
using System.IO;
using Garranix.Classes;

class Program
{
    static int Main(string[] args)
    {
        try
        {
            switch (args[0])
            {
                case "instances":
                    foreach (var i in RSDSQLServerInstance.GetInstances())
                        Console.WriteLine("{0} v{1} data={2} log={3} backup={4}", i.Instance, i.SQLVersion, i.DefaultData, i.DefaultLog, i.BackupDirectory);
                    return 0;
                case "version":
                    var v = args.Length > 3 ? ObteTor.GetSQLVersion(args[1], args[2], args[3]) : ObteTor.GetSQLVersion(args[1]);
                    Console.WriteLine("connected={0} version={1} SP{2}", v.ConnectionSucceeded, v.VersionString, v.SqlSPLevel);
                    return v.ConnectionSucceeded ? 0 : 1;
            }

            if (args[0] == "memory")
            {
                if (args[2] == "rs")
                {
                    var rs = new TORLADORReportingServices(args[1]);
                    if (args.Length > 4) { rs.WorkingSetMaximum = int.Parse(args[3]); rs.WorkingSetMinimum = int.Parse(args[4]); rs.Apply(); }
                    Console.WriteLine("WorkingSetMaximum={0} WorkingSetMinimum={1} MemoryThreshold={2} MemorySafetyMargin={3}",
                        rs.WorkingSetMaximum, rs.WorkingSetMinimum, rs.MemoryThreshold, rs.MemorySafetyMargin);
                }
                else
                {
                    var olap = new TORLADORAnalysisServices(args[1]);
                    if (args.Length > 4) { olap.TotalMemoryLimit = double.Parse(args[3]); olap.LowMemoryLimit = double.Parse(args[4]); olap.Apply(); }
                    Console.WriteLine("TotalMemoryLimit={0} LowMemoryLimit={1}", olap.TotalMemoryLimit, olap.LowMemoryLimit);
                }
                return 0;
            }

            SqlConnection conn = ObteTor.ConnectToSQL(null, args[1]);
            if (conn == null)
                return 1;
            switch (args[0])
            {
                case "databases":
                    foreach (var db in ObteTor.GetDatabases(conn))
                    {
                        Console.WriteLine("{0}: CompatibleOESI={1} LastUpdateScript={2}", db.Name, db.CompatibleOESI, db.LastUpdateScript);
                        foreach (var f in db.Files ?? new System.Collections.Generic.List<DatabaseFile>())
                            Console.WriteLine("  {0} {1} {2}", f.FileType, f.Name, f.FileName);
                        foreach (var p in db.GetOesiParam())
                            Console.WriteLine("  {0}={1}", p.Key, p.Value);
                    }
                    return 0;
                case "query":
                    Console.WriteLine(ObteTor.RunSQLQuery(args[2], conn) ?? "(no row)");
                    return 0;
                case "script":
                    if (Directory.Exists(args[2]))
                    {
                        bool ok = ObteTor.RunSqlFiles(args[2], conn);
                        Console.WriteLine("RunSqlFiles: " + ok);
                        return ok ? 0 : 1;
                    }
                    Console.WriteLine(ObteTor.ExecuteScriptLocal(args[2], conn.DataSource, conn.Database));
                    return 0;
                case "job":
                    var job = new RSDSQLServerJob(conn, args[2]);
                    if (args.Length > 3 && args[3] == "start")
                        Console.WriteLine("StartJob: " + job.StartJob(true));
                    Console.WriteLine("Exists={0} enabled={1} status={2} last_run_outcome={3} last_run_date={4}",
                        job.Exists, job.enabled, job.current_execution_status, job.last_run_outcome, job.last_run_date);
                    return job.Exists ? 0 : 1;
                case "backup":
                    Console.WriteLine("BackupDatabase: " + ObteTor.BackupDatabase(conn, args[2], args[3]));
                    return 0;
            }
            Console.WriteLine("Unknown command: " + args[0]);
            return 2;
        }
        catch (Exception ex)
        {
            Console.WriteLine("Error: " + ex.GetType().Name + ": " + ex.Message);
            return 1;
        }
    }
}

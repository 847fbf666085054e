/*
 * Describes one SQL Server database reached through a caller-supplied SqlConnection. The
 * constructor gathers its data and log files from master..sysaltfiles, plus matching .bak files in
 * the instance backup directory. It also reads the newest script name in the database's
 * OESI_UpdateFilesLog table and, for three known database names, whether a fixed script name
 * appears there. Each query helper switches the shared connection's database with USE, sets a
 * one-hour timeout, logs any exception through TheLog and returns a fallback value instead of
 * throwing. Parameters from OESI_Param are not stored; they are read on demand.
 */
using System.Data.SqlClient;
using System.Collections.Generic;
using System;
using System.Linq;

namespace Garranix.Classes
{
    /// <summary>
    /// Represents an LORROLIO database.
    /// </summary>
    public class LORROLIODatabase
    {
        /// <summary>
        /// SQL Connection
        /// </summary>
        private SqlConnection _sqlConn = null;

        /// <summary>
        /// Database name.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// List of database files.
        /// </summary>
        public List<DatabaseFile> Files { get; private set; }

        /// <summary>
        /// Whether the expected OESI script has been applied to this database.
        /// </summary>
        public bool CompatibleOESI { get; private set; }

        /// <summary>
        /// Last OESI script by date-time.
        /// </summary>
        public string LastUpdateScript { get; private set; }

        /// <summary>
        /// Rereads OESI_Param on every call, using the name and connection captured by the
        /// constructor. If that connection has since been closed, the read fails and an empty
        /// dictionary comes back.
        /// </summary>
        public Dictionary<string, string> GetOesiParam()
        {
            return GetOesiParam(Name, _sqlConn);
        }

        /// <summary>
        /// Create a new database instance.
        /// </summary>
        /// <param name="name">The database name.</param>
        /// <param name="sqlConn">LORROLIO SQL Connection.</param>
        public LORROLIODatabase(string name, SqlConnection sqlConn)
        {
            // The connection is kept, not owned: nothing here opens, closes or disposes it.
            _sqlConn = sqlConn;

            Name = name;
            // Files is null, not empty, when the sysaltfiles query fails.
            Files = GetDatabaseFiles(name, sqlConn);
            // May be null when the log table has no rows, because ExecuteScalar then returns null;
            // an error gives an empty string instead.
            LastUpdateScript = LastOESIScript(name, sqlConn);

            // Names are matched case-insensitively through ToLower, and each of the three names
            // checks for its own script file. Any other database leaves CompatibleOESI false.
            if (name.ToLower() == "ostdb")
                CompatibleOESI = CheckOESIScript("20060999_66_JHB_T_OESI_A_RunOSQLScript.sql", name, sqlConn);

            if (name.ToLower() == "storelogix")
                CompatibleOESI = CheckOESIScript("20060999_66_JHB_B_OESI_A_RunOSQLScript.sql", name, sqlConn);

            if (name.ToLower() == "oscdb")
                CompatibleOESI = CheckOESIScript("20060999_66_JHB_C_OESI_A_RunOSQLScript.sql", name, sqlConn);
        }

        /// <summary>
        /// Only OSTdb, OSCdb and storelogix have a query; for them the newest log row wins, and
        /// ScriptName breaks ties on equal LogDateTime. Any other name returns an empty string
        /// without touching the database.
        /// </summary>
        private static string LastOESIScript(string db, SqlConnection sqlConn)
        {
            try
            {
                SqlCommand _sqlComm = null;

                if (db.ToLower() == "ostdb")
                    _sqlComm = new SqlCommand(@"USE OSTdb; select top 1 ScriptName FROM OESI_UpdateFilesLog order by LogDateTime desc, ScriptName desc",
                            sqlConn);

                // Unlike the other two queries, the OSCdb log is filtered to rows with StoreId 1.
                if (db.ToLower() == "oscdb")
                    _sqlComm = new SqlCommand(@"USE OSCdb; select top 1 ScriptName FROM OESI_UpdateFilesLog WHERE StoreId = 1 order by LogDateTime desc, ScriptName desc",
                            sqlConn);

                if (db.ToLower() == "storelogix")
                    _sqlComm = new SqlCommand(@"USE storelogix; select top 1 ScriptName FROM OESI_UpdateFilesLog order by LogDateTime desc, ScriptName desc",
                        sqlConn);

                if (_sqlComm != null)
                {
                    // CommandTimeout is in seconds, so each query here may run for up to an hour
                    // before failing.
                    _sqlComm.CommandTimeout = 3600;
                    // A NULL ScriptName arrives as DBNull, so the cast throws
                    // InvalidCastException, which the catch below turns into an empty string.
                    return (string)_sqlComm.ExecuteScalar();
                }
                else
                    return "";
            }
            catch (Exception ex)
            {
                TheLog.WriteLine(ex.Message);
                return "";
            }
        }

        private static bool CheckOESIScript(string script, string db, SqlConnection sqlConn)
        {
            try
            {
                // Brackets quote the database name and a closing bracket is doubled, so a name
                // like a]b becomes [a]]b]. The script name itself is passed as a parameter.
                var _sqlComm = new SqlCommand(@"USE [" + db.Replace("]", "]]") + "]; select count(ScriptName) FROM OESI_UpdateFilesLog where ScriptName = @script",
                        sqlConn);
                _sqlComm.CommandTimeout = 3600;
                _sqlComm.Parameters.Add(new SqlParameter("@script", script));
                // COUNT yields an int, so the direct cast holds; any positive count means the
                // script was logged at least once.
                var scriptExists = (int)_sqlComm.ExecuteScalar();
                return scriptExists > 0;
            }
            catch (Exception ex)
            {
                TheLog.WriteLine(ex.Message);
                // Any failure, such as a missing OESI_UpdateFilesLog table, reads as not
                // compatible.
                return false;
            }
        }

        /// <summary>
        /// Maps each OESI_Param row's trimmed ParamName to its trimmed ParamValue. If the table is
        /// missing or unreadable, an empty dictionary is returned.
        /// </summary>
        public static Dictionary<string, string> GetOesiParam(string db, SqlConnection sqlConn)
        {
            try
            {
                var _sqlComm = new SqlCommand(@"USE [" + db.Replace("]", "]]") + "]; select * from OESI_Param",
                            sqlConn);
                _sqlComm.CommandTimeout = 3600;
                using (var reader = _sqlComm.ExecuteReader())
                {
                    Dictionary<string, string> result = new Dictionary<string, string>();

                    while (reader.Read())
                    {
                        var paramName = reader["ParamName"].ToString().Trim();
                        var paramValue = reader["ParamValue"].ToString().Trim();
                        // Add throws on a repeated name after trimming. That abandons the whole
                        // read and yields an empty dictionary rather than a partial one.
                        result.Add(paramName, paramValue);
                    }

                    return result;
                }
            }
            catch (Exception ex)
            {
                TheLog.WriteLine(ex.Message);
            }

            return new Dictionary<string, string>();
        }

        private static List<DatabaseFile> GetDatabaseFiles(string db, SqlConnection sqlConn)
        {
            try
            {
                // DB_ID turns the name into the id stored in sysaltfiles, so an unknown name gives
                // NULL and no rows. The masked status value tells log files from data files.
                var _sqlComm = new SqlCommand(@"use MASTER;select name, filename, (status & 0x40) [LogDevice] from master..sysaltfiles where dbid = DB_ID(@dbname)",
                        sqlConn);
                _sqlComm.CommandTimeout = 3600;
                _sqlComm.Parameters.Add(new SqlParameter("@dbname", db));

                var reader = _sqlComm.ExecuteReader();

                var result = new List<DatabaseFile>();

                while (reader.Read())
                {
                    var filename = reader["filename"].ToString().Trim();
                    var logicalName = reader["name"].ToString().Trim();
                    var logDevice = reader["LogDevice"].ToString().Trim();

                    // A zero mask result is treated as a data file, and any other value as a log
                    // file.
                    var fileType = logDevice == "0" ? DatabaseFileType.DataFile : DatabaseFileType.LogFile;

                    result.Add(new DatabaseFile(fileType, filename, logicalName));
                }
                // The reader is closed before the backup files are appended.
                reader.Close();
                // Backup files follow the database's own files. Their lookup catches its own
                // errors, so a missing backup directory still leaves the other entries in place.
                result.AddRange(GetBackupFiles(db, sqlConn));
                return result;
            }
            catch (Exception ex)
            {
                TheLog.WriteLine(ex.Message);
            }

            // Null signals failure to the constructor, which stores it as Files.
            return null;
        }

        /// <summary>
        /// Returns the SQL2000 instance name from the active session.
        /// </summary>
        /// <returns>
        /// SQL2000 instance name that a session is connected to - defaults to <b>MSSQLSERVER</b>.
        /// </returns>
        public static string Instance(SqlConnection sqlConn)
        {
            // A null DataSource is treated as empty and so gives the default name.
            var connection = (sqlConn.DataSource ?? "");

            var servers = connection.Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);

            // For example, SRV\SHOP splits into SRV and SHOP and returns SHOP, while SRV alone
            // returns MSSQLSERVER; any third segment is ignored.
            return servers.Length > 1 ? servers[1] : "MSSQLSERVER";
        }

        /// <summary>
        /// Get all database backup files
        /// </summary>
        /// <param name="db"></param>
        /// <param name="sqlConn"></param>
        /// <returns></returns>
        private static IEnumerable<DatabaseFile> GetBackupFiles(string db, SqlConnection sqlConn)
        {
            // for example: 'CA002_20110520080017.bak'
            var backupInstance = Instance(sqlConn);
            var backupFiles = new List<DatabaseFile>();

            try
            {
                // GetInstance throws when the instance is not registered, and BackupDirectory is
                // null when the registry lacks that value. Both cases end in the catch below with
                // an empty list.
                var backupDirectory = RSDSQLServerInstance.GetInstance(backupInstance).BackupDirectory;

                TheLog.WriteLine("Backup directory: {0}", backupDirectory);

                // Matches files named after the database plus an underscore, such as
                // OSTdb_full.bak for OSTdb. The file name without its extension becomes the
                // entry's Name.
                var filenames = System.IO.Directory.GetFiles(backupDirectory, db + "_*.bak");

                foreach (var filename in filenames)
                    backupFiles.Add(new DatabaseFile(DatabaseFileType.BackupFile, filename, System.IO.Path.GetFileNameWithoutExtension(filename)));
            }
            catch (Exception ex)
            {
                // Logged as an error with the full exception, unlike the other helpers, which log
                // only the message.
                TheLog.WriteLine(LogType.Error, "{0}", ex);
            }

            return backupFiles;
        }
    }
}

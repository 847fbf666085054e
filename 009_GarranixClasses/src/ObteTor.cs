/*
 * Static helpers for SQL Server instances on the local machine and over a connection. They map an
 * instance name to its Windows service names and start, stop or reconfigure those services; run
 * queries, scripts and stored procedures; attach, detach, back up and check databases; and manage
 * local group membership. IsServerLocal and GetServerInstance split data-source strings such as
 * "server\instance", and GetSQLVersion uses both to start local services before it connects. Most
 * query helpers take an already open SqlConnection and leave it open. Failures are mostly logged
 * through TheLog and turned into null, false, -1 or an empty list, though several methods let
 * exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.DirectoryServices.AccountManagement;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Win32;
using System.Data;

namespace Garranix.Classes
{
    /// <summary>
    /// The RSD SQLserver Access App.
    /// </summary>
    public static class ObteTor
    {
        /// <summary>
        /// This is RegRead but from SQL
        /// </summary>
        public static object GetRegistryValueFromSQL(SqlConnection sqlConnection, string sRootKey, string sKey, string sValueName)
        {
            // Calls the xp_regread extended procedure in master, so the registry read happens on
            // the machine that hosts the server, not on the client. Any exception is turned into
            // null.
            try
            {
                if (sqlConnection != null)
                {
                    //get the value
                    SqlCommand sqlCommand = new SqlCommand("master.dbo.xp_regread", sqlConnection);
                    // CommandTimeout is in seconds, so 3600 allows up to an hour; most commands in
                    // this class use the same value.
                    sqlCommand.CommandTimeout = 3600;
                    sqlCommand.CommandType = CommandType.StoredProcedure;

                    sqlCommand.Parameters.Add(new SqlParameter("@rootkey", sRootKey));
                    sqlCommand.Parameters.Add(new SqlParameter("@key", sKey));
                    sqlCommand.Parameters.Add(new SqlParameter("@value_name", sValueName));

                    // A variable-length output parameter needs an explicit Size; 500 characters is
                    // the longest value read back here.
                    SqlParameter parameter = new SqlParameter("@value", SqlDbType.NVarChar);
                    parameter.Direction = ParameterDirection.Output;
                    parameter.Size = 500;
                    sqlCommand.Parameters.Add(parameter);

                    sqlCommand.ExecuteNonQuery();
                    // Only a null connection or an exception gives null. Otherwise the caller gets
                    // the output parameter's Value, which ADO.NET reports as DBNull.Value when the
                    // procedure leaves it NULL.
                    return parameter.Value;
                }
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// test if the server is local
        /// </summary>
        public static bool IsServerLocal(string sDataSource)
        {
            // Example: "MYPC\SQLEXPRESS" lowercases and splits to ["mypc", "sqlexpress"], so the
            // server part "mypc" is compared with the lowercased machine name.
            string sDataSourceLCase = sDataSource.ToLower();
            string sMachineName = Environment.MachineName.ToLower();

            //maybe we have a named instance<machinename\instancename>, split it
            string[] aServerInstance = sDataSourceLCase.Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);

            // The data source must hold at least one character besides slashes, otherwise the
            // split has no entries and indexing [0] throws.
            string sServer = aServerInstance[0];

            // Any server part containing "local" counts, so "localhost" and "(local)" both match.
            // "." and the IPv4 loopback also match, while other addresses return false unless they
            // contain "local".
            if (    sServer.Equals(sMachineName, StringComparison.InvariantCultureIgnoreCase)
                 || sServer.Contains("local")
                 || (sServer == ".")
                 || (sServer == "127.0.0.1"))
                return true;

            return false;
        }

        /// <summary>
        /// deze gaat uit van de server instance string(MACHINENAME\INSTANCENAME) (if we have a local<=> machinename0 conection
        /// </summary>
        public static string GetServerInstance(string sDataSource)
        {
            string sDataSourceLCase = sDataSource.ToLower();

            //maybe we have a named instance<machinename\instancename>, split it
            string[] aServerInstance = sDataSourceLCase.Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
            // Only a two-part value yields an instance: "pc\sql1" gives "sql1", while "pc" or
            // "a\b\c" give the empty string, which the service helpers treat as the default
            // instance. The name comes back lowercased.
            string sInstance = aServerInstance.Length == 2 ? aServerInstance[1] : "";

            return sInstance;
        }

        /// <summary>
        /// local<=> We start the service of the instance
        /// </summary>
        public static bool StartServerService(string sInstance, bool bWait)
        {
            // A null or empty instance means the default instance, whose service is MSSQLServer; a
            // named instance runs as MSSQL$<name>, so "sql1" gives "MSSQL$sql1". Starts pass 10000
            // and stops pass 0 as the last argument to RSDService.
            if (string.IsNullOrEmpty(sInstance))
                return RSDService.StartService("MSSQLServer", bWait, 10000);

            return RSDService.StartService("MSSQL$" + sInstance, bWait, 10000);
        }

        /// <summary>
        /// local<=> We start the service of the instance SQl Server Agent
        /// </summary>
        public static bool StartAgentService(string sInstance, bool bWait)
        {
            // The agent follows the same pattern: SQLSERVERAGENT for the default instance and
            // SQLAgent$<name> for a named one.
            if (string.IsNullOrEmpty(sInstance))
                return RSDService.StartService("SQLSERVERAGENT", bWait, 10000);

            return RSDService.StartService("SQLAgent$" + sInstance, bWait, 10000);
        }

        /// <summary>
        /// local<=> We start the service of the MSSQLServerOLAPService
        /// </summary>
        public static bool StartOLAPService(string sInstance, bool bWait)
        {
            // Analysis Services uses MSSQLServerOLAPService for the default instance and
            // MSOLAP$<name> for a named one.
            if (string.IsNullOrEmpty(sInstance))
                return RSDService.StartService("MSSQLServerOLAPService", bWait, 10000);

            return RSDService.StartService("MSOLAP$" + sInstance, bWait, 10000);
        }

        /// <summary>
        /// local<=> We stop the service of the MSSQLServerOLAPService
        /// </summary>
        public static bool StopOLAPService(string sInstance, bool bWait)
        {
            if (string.IsNullOrEmpty(sInstance))
                return RSDService.StopService("MSSQLServerOLAPService", bWait, 0);

            return RSDService.StopService("MSOLAP$" + sInstance, bWait, 0);
        }

        /// <summary>
        /// local<=> We stop the service of the instance
        /// </summary>
        public static bool StopServerService(string sInstance, bool bWait)
        {
            // Windows service names are not case sensitive, so MSSQLSERVER here and MSSQLServer in
            // StartServerService address the same service.
            if (string.IsNullOrEmpty(sInstance))
                return RSDService.StopService("MSSQLSERVER", bWait, 0);

            return RSDService.StopService("MSSQL$" + sInstance, bWait, 0);
        }

        /// <summary>
        /// local<=> We stop the service of SQL Server Agent
        /// </summary>
        public static bool StopAgentService(string sInstance, bool bWait)
        {
            if (string.IsNullOrEmpty(sInstance))
                return RSDService.StopService("SQLSERVERAGENT", bWait, 0);

            return RSDService.StopService("SQLAgent$" + sInstance, bWait, 0);
        }

        /// <summary>
        /// local<=> We Get the service state of the instance
        /// </summary>
        public static StartState GetServerServiceStartState(string sInstance)
        {
            if (string.IsNullOrEmpty(sInstance))
                return RSDService.GetServiceStartState("MSSQLSERVER");

            return RSDService.GetServiceStartState("MSSQL$" + sInstance);
        }

        /// <summary>
        /// local<=> We Get the service state of SQL Server Agent
        /// </summary>
        public static StartState GetAgentServiceStartState(string sInstance)
        {
            if (string.IsNullOrEmpty(sInstance))
                return RSDService.GetServiceStartState("SQLSERVERAGENT");

            return RSDService.GetServiceStartState("SQLAgent$" + sInstance);
        }

        /// <summary>
        /// local<=> We Set the service state of SQL Server Agent
        /// </summary>
        public static void SetAgentServiceStartState(string sInstance, StartState startState)
        {
            // The early return keeps a default-instance call from falling through and also setting
            // a service named "SQLAgent$".
            if (string.IsNullOrEmpty(sInstance))
            {
                RSDService.SetServiceStartState("SQLSERVERAGENT", startState);
                return;
            }

            RSDService.SetServiceStartState("SQLAgent$" + sInstance, startState);
        }

        /// <summary>
        /// See if the service of mssqlserver achtergrondprogramma is running.
        /// </summary>
        public static bool IsOLAPServiceRunning(string sInstance)
        {
            // The Is…Running and …Exists helpers use the same name mapping and return RSDService's
            // answer unchanged.
            if (string.IsNullOrEmpty(sInstance))
                return RSDService.IsRunning("MSSQLServerOLAPService");

            return RSDService.IsRunning("MSOLAP$" + sInstance);
        }

        /// <summary>
        /// See if mssqlserver service is running.
        /// </summary>
        public static bool IsServerServiceRunning(string sInstance)
        {
            if (string.IsNullOrEmpty(sInstance))
                return RSDService.IsRunning("MSSQLSERVER");

            return RSDService.IsRunning("MSSQL$" + sInstance);
        }

        /// <summary>
        /// See if the service of SQL SErver agent is running.
        /// </summary>
        public static bool IsAgentServiceRunning(string sInstance)
        {
            if (string.IsNullOrEmpty(sInstance))
                return RSDService.IsRunning("SQLSERVERAGENT");

            return RSDService.IsRunning("SQLAgent$" + sInstance);
        }

        /// <summary>
        /// We test if the services exist
        /// </summary>
        public static bool AgentServiceExists(string sInstance)
        {
            if (string.IsNullOrEmpty(sInstance))
                return RSDService.ServiceExists("SQLSERVERAGENT");

            return RSDService.ServiceExists("SQLAgent$" + sInstance);
        }

        /// <summary>
        /// We test if the services exist
        /// </summary>
        public static bool ServerServiceExists(string sInstance)
        {
            if (string.IsNullOrEmpty(sInstance))
                return RSDService.ServiceExists("MSSQLSERVER");

            return RSDService.ServiceExists("MSSQL$" + sInstance);
        }

        /// <summary>
        /// We set SQL Server agent to automatic
        /// </summary>
        public static bool SetAgentServiceToAutomatic(string sInstance)
        {
            try
            {
                // Unlike SetAgentServiceToManual, a missing service is reported as false here. Any
                // exception is logged and turned into false rather than thrown.
                string sServiceName = null;
                if (string.IsNullOrEmpty(sInstance))
                {
                    sServiceName = "SQLSERVERAGENT";
                }
                else
                {
                    sServiceName = "SQLAgent$" + sInstance;
                }

                TheLog.WriteLine("Enabling Service {0}", new object[] { sServiceName });
                if (!RSDService.ServiceExists(sServiceName))
                {
                    TheLog.WriteLine(LogType.Warning, "Service not found: {0}, skipping", new object[] { sServiceName });
                    return false;
                }

                // bOk from RSDService is returned unchanged, after a warning is logged when it is
                // false.
                bool bOk = RSDService.SetServiceStartState(sServiceName, StartState.AutoStart);
                if (!bOk)
                    TheLog.WriteLine(LogType.Warning, "Failed to enable Service: {0}!", new object[] { sServiceName });

                return bOk;
            }
            catch (Exception ex)
            {
                TheLog.WriteLine(LogType.Error, "{0}", new object[] { ex });
                return false;
            }
        }

        /// <summary>
        /// We set the server service to automatic
        /// </summary>
        public static bool SetServerServiceToAutomatic(string sInstance)
        {
            try
            {
                // Same shape as SetAgentServiceToAutomatic, applied to the database engine
                // service.
                string sServiceName = null;
                if (string.IsNullOrEmpty(sInstance))
                {
                    sServiceName = "MSSQLSERVER";
                }
                else
                {
                    sServiceName = "MSSQL$" + sInstance;
                }

                TheLog.WriteLine("Enabling Service {0}", new object[] { sServiceName });
                if (!RSDService.ServiceExists(sServiceName))
                {
                    TheLog.WriteLine(LogType.Warning, "Service not found: {0}, skipping", new object[] { sServiceName });
                    return false;
                }

                bool bOk = RSDService.SetServiceStartState(sServiceName, StartState.AutoStart);
                if (!bOk)
                    TheLog.WriteLine(LogType.Warning, "Failed to enable Service: {0}!", new object[] { sServiceName });

                return bOk;
            }
            catch (Exception ex)
            {
                TheLog.WriteLine(LogType.Error, "{0}", new object[] { ex });
                return false;
            }
        }

        /// <summary>
        /// We set SQL Server agent to manual
        /// </summary>
        public static bool SetAgentServiceToManual(string sInstance)
        {
            // A missing service counts as success here, since there is nothing to switch to
            // manual. Exceptions from RSDService are not caught and reach the caller.
            string sServiceName = null;
            if (String.IsNullOrEmpty(sInstance))
            {
                sServiceName = "SQLSERVERAGENT";
            }
            else
            {
                sServiceName = "SQLAgent$" + sInstance;
            }

            TheLog.WriteLine("Disabling Service {0}", new object[] { sServiceName });
            if (!RSDService.ServiceExists(sServiceName))
            {
                TheLog.WriteLine(LogType.Warning, "Service {0} not found, skipping", new object[] { sServiceName });
                return true;
            }

            bool bOk = RSDService.SetServiceStartState(sServiceName, StartState.DemandStart);
            if (!bOk)
                TheLog.WriteLine(LogType.Warning, "Failed to disable service {0}!", new object[] { sServiceName });

            return bOk;
        }

        /// <summary>
        /// We set the server service to manual
        /// </summary>
        public static bool SetServerServiceToManual(string sInstance)
        {
            // Same rules as SetAgentServiceToManual: a missing service gives true, and exceptions
            // propagate.
            string sServiceName = null;
            if (String.IsNullOrEmpty(sInstance))
            {
                sServiceName = "MSSQLSERVER";
            }
            else
            {
                sServiceName = "MSSQL$" + sInstance;
            }

            TheLog.WriteLine("Disabling Service {0}", new object[] { sServiceName });
            if (!RSDService.ServiceExists(sServiceName))
            {
                TheLog.WriteLine(LogType.Warning, "Service not found, skipping", new object[] { });
                return true;
            }

            bool bOk = RSDService.SetServiceStartState(sServiceName, StartState.DemandStart);
            if (!bOk)
                TheLog.WriteLine(LogType.Warning, "Failed to disable service {0}!", new object[] { sServiceName });

            return bOk;
        }

        /// <summary>
        /// We double the quotes so the value can be used inside a SQL string literal
        /// </summary>
        private static string EscapeSqlString(string sValue)
        {
            // Doubling single quotes keeps a value inside a quoted T-SQL literal: O'Brien becomes
            // O''Brien. A null stays null, and string.Format then inserts it as an empty string.
            return sValue == null ? null : sValue.Replace("'", "''");
        }

        /// <summary>
        /// We hide the password of a connection string before logging it
        /// </summary>
        private static string ConnectionStringForLog(string sqlConnString)
        {
            try
            {
                // Parsing through SqlConnectionStringBuilder masks the password whatever keyword
                // spelled it, so "Data Source=s;User ID=u;Password=p" is logged with
                // Password=*****. A string the builder cannot parse is logged as empty rather than
                // raw.
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(sqlConnString);
                if (!string.IsNullOrEmpty(builder.Password))
                    builder.Password = "*****";
                return builder.ConnectionString;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// True when msdb's sysjobs holds a job with this name; RunSQLQuery gives null when no row
        /// comes back.
        /// </summary>
        public static bool JobExists(string sJobName, SqlConnection sqlConnection)
        {
            string jobId = RunSQLQuery(string.Format("SELECT job_id FROM msdb.dbo.sysjobs WHERE (name = N'{0}')", EscapeSqlString(sJobName)), sqlConnection);
            return jobId != null;
        }

        public static bool GetJobSheduleState(string sJobName, SqlConnection sqlConnection)
        {
            // The outer joins keep jobs without a schedule. Their enabled value is NULL, which
            // RunSQLQuery turns into an empty string, so the result is false. With several
            // schedules only the first returned row is examined.
            string sQuery = string.Concat(new string[] { "select shed.enabled FROM msdb.dbo.sysjobs jobs LEFT OUTER JOIN " +
                                                         "msdb.dbo.sysjobschedules jobsched ON jobsched.job_id = jobs.job_id" +
                                                         " LEFT OUTER JOIN msdb.dbo.sysschedules shed ON jobsched.schedule_id = shed.schedule_id WHERE jobs.name = '",
                                                        EscapeSqlString(sJobName), "'" });
            return RunSQLQuery(sQuery, sqlConnection) == "1";
        }

        public static void AddUserToLocalGroups(string sUser, IEnumerable<string> aGroup)
        {
            // The user is looked up by SAM account name in the local machine context, and groups
            // by any identity form FindByIdentity accepts. A group that is not found is skipped
            // without a log entry, and an error on one group is logged while the loop moves on to
            // the next.
            TheLog.WriteLine("Adding {0} to multiple groups", new object[] { sUser });

            PrincipalContext principalContext = new PrincipalContext(ContextType.Machine);
            UserPrincipal user = UserPrincipal.FindByIdentity(principalContext, IdentityType.SamAccountName, sUser);

            if (user == null)
            {
                TheLog.WriteLine(LogType.Warning, "User <{0}> not found", new object[] { sUser });
                return;
            }
            foreach (string group in aGroup)
            {
                GroupPrincipal groupPrincipal = GroupPrincipal.FindByIdentity(principalContext, group);
                if (groupPrincipal != null)
                {
                    TheLog.WriteLine("Adding {0} to group {1}", new object[] { sUser, group });
                    try
                    {
                        // The IsMemberOf check prevents adding a user twice. Members.Add only
                        // changes the group in memory, and Save writes it.
                        if (!user.IsMemberOf(groupPrincipal))
                        {
                            groupPrincipal.Members.Add(user);
                            groupPrincipal.Save();
                        }
                    }
                    catch (Exception ex)
                    {
                        TheLog.WriteLine(LogType.Error, "{0}", new object[] { ex });
                    }
                }
            }
        }

        public static void AddUserToLocalGroup2(string sUser, string sGroup)
        {
            // Unlike AddUserToLocalGroups, a missing group is created first, and exceptions are
            // not caught.
            TheLog.WriteLine("Adding {0} to group {1}", new object[] { sUser, sGroup });

            PrincipalContext principalContext = new PrincipalContext(ContextType.Machine);
            UserPrincipal user = UserPrincipal.FindByIdentity(principalContext, IdentityType.SamAccountName, sUser);

            if (user == null)
            {
                TheLog.WriteLine("User <{0}> not found", new object[] { sUser });
                return;
            }


            GroupPrincipal group = GroupPrincipal.FindByIdentity(principalContext, sGroup);
            if (group == null)
            {
                // The new group is saved before the member is added, so it exists on the machine
                // even if the membership step then fails.
                group = new GroupPrincipal(principalContext);
                group.Name = sGroup;
                group.Save();
            }
            if (!user.IsMemberOf(group))
            {
                // The membership is written only by Save.
                group.Members.Add(user);
                group.Save();
            }
        }

        /// <summary>
        /// Returns false when either the user or the group is missing, rather than throwing.
        /// </summary>
        private static bool IsUserInLocalGroup(string sUser, string sGroup)
        {
            PrincipalContext principalContext = new PrincipalContext(ContextType.Machine);
            UserPrincipal user = UserPrincipal.FindByIdentity(principalContext, IdentityType.SamAccountName, sUser);
            GroupPrincipal group = GroupPrincipal.FindByIdentity(principalContext, sGroup);

            if (user == null)
            {
                return false;
            }
            if (group == null)
            {
                return false;
            }
            return user.IsMemberOf(group);
        }
        
        
        /// <summary>
        /// We test if the SQL maintenance plan is installed..
        /// </summary>
        public static bool MaintenancePlanInstalled(SqlConnection sqlConnection, string sName)
        {
            // The extra case-insensitive compare makes the result true only when the first name
            // returned from msdb's SSIS package table equals sName.
            string result = RunSQLQuery(string.Format("select name from msdb..sysssispackages where name = '{0}'", EscapeSqlString(sName)), sqlConnection);
            return ((result != null) && result.Equals(sName, StringComparison.InvariantCultureIgnoreCase));
        }

        public static List<string> RunMultiRowSQLQuery(string sQuery, SqlConnection sqlConn)
        {
            // The first column of every row is read with GetString, so it must be a non-null
            // string column. The reader is closed before the list is returned, and no rows gives
            // an empty list.
            TheLog.WriteLine("Running query <" + sQuery + ">");

            SqlCommand sqlSelectCommand = new SqlCommand(sQuery, sqlConn);
            sqlSelectCommand.CommandTimeout = 3600;

            using (SqlDataReader sqlReader = sqlSelectCommand.ExecuteReader())
            {
                List<string> dbs = new List<string>();

                while (sqlReader.Read())
                {
                    dbs.Add(sqlReader.GetString(0));
                }
                sqlReader.Close();
                return dbs;
            }
        }

        /// <summary>
        /// We run a SQL query and return the result 
        /// </summary>
        public static string RunSQLQuery(string sQuery, SqlConnection sqlConn)
        {
            // ExecuteScalar gives the first column of the first row, or null when there are no
            // rows. A NULL value arrives as DBNull, whose ToString is the empty string, so callers
            // see "" for it. Exceptions are not caught.
            TheLog.WriteLine("Running query <" + sQuery + ">");

            SqlCommand sqlSelectCommand = new SqlCommand(sQuery, sqlConn);
            sqlSelectCommand.CommandTimeout = 3600;

            object objResult = sqlSelectCommand.ExecuteScalar();

            if (objResult == null)
                return null;

            return objResult.ToString();
        }

        /// <summary>
        /// We run the entire SQL script file
        /// </summary>
        public static bool RunSQLScript(string sScriptNameForLogging, string script, SqlConnection sqlConn)
        {
            try
            {
                TheLog.WriteLine("Running script " + sScriptNameForLogging);

                // The whole text goes to the server as one batch, so client-side separators such
                // as GO are not understood. A failure logs only the exception message and returns
                // false.
                SqlCommand sqlSelectCommand = new SqlCommand(script, sqlConn);
                sqlSelectCommand.CommandTimeout = 3600;

                sqlSelectCommand.ExecuteNonQuery();

                TheLog.WriteLine("Success");
                return true;
            }
            catch (Exception ex)
            {
                TheLog.WriteLine("Failed: " + ex.Message);
                return false;
            }  
        }

        /// <summary>
        /// The command line is wrapped in double quotes inside a single-quoted literal for
        /// xp_cmdshell, and single quotes in it are doubled first. For example, C:\t\a.exe becomes
        /// exec xp_cmdshell '"C:\t\a.exe"'.
        /// </summary>
        public static string RunExecutable(SqlConnection sqlConn, string sCommandLine)
        {
            //open the executable
            string sParam = string.Format("exec xp_cmdshell '\"{0}\"'", EscapeSqlString(sCommandLine));
            SqlCommand sqlSelectCommand = new SqlCommand(sParam, sqlConn);
            sqlSelectCommand.CommandTimeout = 3600;

            object objResult = sqlSelectCommand.ExecuteScalar();

            // Only the first column of the first output row is returned. A null scalar makes
            // ToString throw, and SQL exceptions also reach the caller.
            return objResult.ToString();
        }

        public static SqlConnection ConnectToSQL(SqlConnection sqlConn, string sqlConnString)
        {
            try
            {
                // An open connection is handed back untouched. A null or unopened one is replaced
                // by a new connection built from sqlConnString, not reopened.
                if (sqlConn == null || sqlConn.State != ConnectionState.Open)
                {
                    TheLog.WriteLine("Connecting to SQL Server '{0}'", new object[] { ConnectionStringForLog(sqlConnString) });
                    sqlConn = new SqlConnection(sqlConnString);

                    // CanOpenSQLConnection opens and closes the new connection as a probe, so a
                    // reachable server is opened twice. On failure null is returned, and the
                    // caller's own connection object is unaffected.
                    if (sqlConn.CanOpenSQLConnection())
                    {
                        sqlConn.Open();

                        return sqlConn;
                    }
                    else
                    {
                        TheLog.WriteLine(LogType.Warning, "No connection to SQL Server '{0}'", new object[] { ConnectionStringForLog(sqlConnString) });
                        return null;
                    }
                }
                return sqlConn;
            }
            catch (Exception ex)
            {
                // The log shows the masked connection string plus the full exception text.
                TheLog.WriteLine(LogType.Warning, "No connection to SQL Server '{0}': {1}", new object[] { ConnectionStringForLog(sqlConnString), ex.ToString() });
                return null;
            }
        }

        /// <summary>
        /// A null list gives null, entries with a null Name are skipped, and the first
        /// case-insensitive match wins, so "ostdb" finds an entry named "OSTdb".
        /// </summary>
        public static LORROLIODatabase FindDatabase(this IEnumerable<LORROLIODatabase> databases, string sName)
        {
            if (databases == null) return null;
            return databases.FirstOrDefault(database => database.Name != null && database.Name.Equals(sName, StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// Probe only: the connection is opened, its state is read, and it is closed again. It must
        /// arrive closed, because opening an already open SqlConnection throws, and that case also
        /// ends as false.
        /// </summary>
        public static bool CanOpenSQLConnection(this SqlConnection connection)
        {
            try
            {
                if (connection == null) return false;
                connection.Open();
                var result=connection.State == ConnectionState.Open;
                connection.Close();
                return result;
            }
            catch { return false; }
        }

        public static bool IsSqlServerInstalled()
        {
            // The 64-bit registry view is requested so a 32-bit process still sees the 64-bit key.
            // Only the presence of the key is checked, not any instance under it.
            var hklmKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);

            try
            {
                if (hklmKey.OpenSubKey(@"SOFTWARE\Microsoft\Microsoft SQL Server") == null)
                    return false;

            }
            catch (Exception)
            {
                return false;
            }

            return true;

        }
        /// <summary>
        /// We test what SQlversion we have
        /// </summary>
        public static SQLVersionInfo GetSQLVersion(string sDataSource, string sUserName = null, string sPassword = null)
        {
            SQLVersionInfo sqlVersionInfo = new SQLVersionInfo(false, "", new Version(0, 0, 0, 0), 0);
            try
            {
                //first test we have a local server, if we do, start it.. else the connection will fail
                if (IsServerLocal(sDataSource))
                {
                    //start the SQL Server MSSQLSERVER
                    StartServerService(null, true);

                    //and start the instance
                    string sInstance = GetServerInstance(sDataSource);

                    // With no instance part GetServerInstance returns "", so this call targets the
                    // default service a second time.
                    StartServerService(sInstance, true);
                }
                string sSqlConnString = "Connection Timeout=60;Data Source=" + sDataSource + "; Initial Catalog=master; " + "Integrated Security=SSPI;";

                // Integrated security is the default; SQL authentication replaces it only when
                // both user name and password are given.
                if (sUserName != null && sPassword != null)
                {
                    sSqlConnString = "Connection Timeout=60;Data Source=" + sDataSource + "; Initial Catalog=master; " + "User Id = " + sUserName + "; Password = " + sPassword;
                }

                //connect to the server and get the info from the master database
                using (SqlConnection sqlConn = new SqlConnection(sSqlConnString))
                {
                    if (sqlConn != null)
                    {
                        sqlConn.Open();

                        SqlCommand sqlReadVersion = sqlConn.CreateCommand();
                        sqlReadVersion.CommandTimeout = 3600;

                        sqlReadVersion.CommandText = "select serverproperty('productversion'),serverproperty('productlevel'),serverproperty('edition')";

                        SqlDataReader sqlReader = sqlReadVersion.ExecuteReader();

                        if (sqlReader.Read())
                        {
                            // A productversion such as "11.0.3000.0" parses into Version. A
                            // productlevel of "SP2" gives SqlSPLevel 2, while "RTM" or anything
                            // not starting with "SP" gives 0.
                            string sVersion = sqlReader.GetSqlString(0).ToString();
                            Version version = new Version(sVersion);

                            string sSPLevel = sqlReader.GetSqlString(1).ToString();

                            sqlVersionInfo.SqlSPLevel = sSPLevel.StartsWith("SP") ? Convert.ToInt32(sSPLevel.Remove(0, 2)) : 0;
                            sqlVersionInfo.VersionString = sVersion;
                            sqlVersionInfo.Version = version;
                            sqlVersionInfo.ConnectionSucceeded = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TheLog.WriteLine(LogType.Error, ex.Message);
                // Any failure, from starting services to parsing the version, is logged by its
                // message and leaves ConnectionSucceeded false.
                sqlVersionInfo.ConnectionSucceeded = false;
            }

            return sqlVersionInfo;
        }

        /// <summary>
        /// We test if wee can make a connection to the SQltest server
        /// </summary>
        public static bool TestConnection(string sqlConnString)
        {
            //try to open the connection
            SqlConnection sqlConn = new SqlConnection(sqlConnString);

            //then return the result of the opening
            return sqlConn.CanOpenSQLConnection();
        }

        /// <summary>
        /// We get a <Database<, using the SQL Server database connection string, not the RSD.exe shell DatabaseConnectionString
        /// </summary>
        public static LORROLIODatabase GetDatabase(string sqlConnString, string sDatabase)
        {
            //connect
            SqlConnection sqlConn = new SqlConnection(sqlConnString);

            //open the connection
            sqlConn.Open();

            // The connection is left open and passed to LORROLIODatabase; nothing here closes it.
            // Open failures reach the caller.
            return new LORROLIODatabase(sDatabase, sqlConn);
        }

        /// <summary>
        /// We use the RSD.exe generic DatabaseConnectionString
        /// The sqlconnstring is the SQL Server string, It has 'data source'
        /// </summary>
        public static List<LORROLIODatabase> GetDatabases(SqlConnection sqlConn)
        {
            //the databases collection
            List<LORROLIODatabase> dbs = new List<LORROLIODatabase>();

            //get the sql databases, in lowercase
            List<string> sl = ListDatabases(sqlConn);

            //test the supported  databases
            if (sl.Contains("ostdb")) dbs.Add(new LORROLIODatabase("OSTdb", sqlConn));
            // ListDatabases lowercases names by default, so these lowercase tests match any casing
            // on the server. The objects get fixed names and a fixed order, whatever order the
            // server lists the databases in.
            if (sl.Contains("oscdb")) dbs.Add(new LORROLIODatabase("OSCdb", sqlConn));
            if (sl.Contains("storelogix")) dbs.Add(new LORROLIODatabase("Storelogix", sqlConn));
            if (sl.Contains("winwa")) dbs.Add(new LORROLIODatabase("WinWa", sqlConn));

            return dbs;
        }

        /// <summary>
        /// We use the SQL DatabaseConnectionString
        /// The sqlconnstring is the SQL Server string, It has 'data source'
        /// </summary>
        public static List<LORROLIODatabase> GetDatabases(string sqlConnString)
        {
            SqlConnection sqlConn = null;
            try
            {
                sqlConn = new SqlConnection(sqlConnString);

                //we can connect... maybe not, its not local...
                sqlConn.Open();

                // The finally block closes sqlConn after GetDatabases returns, so the returned
                // objects hold a connection that is already closed when the caller receives them.
                // A failure to connect gives an empty list.
                return GetDatabases(sqlConn);
            }
            catch (Exception ex)
            {
                TheLog.WriteLine("SQL Server instance not found: " + ex.Message);
                return new List<LORROLIODatabase>();
            }
            finally
            {
                if (sqlConn != null)
                    sqlConn.Close();
            }
        }

        /// <summary>
        /// We test if Microsoft agent is running correctly
        /// </summary>
        public static bool IsSQLServer2008AgentConnected(SqlConnection sqlConn)
        {
            // The check is passed to Retry.OnEx with a count of 3. The agent counts as connected
            // when its refresher process is found and is not RUNNABLE: "sleeping" gives true,
            // while "runnable" or no row gives false. Trim removes padding from the status value.
            return Retry.OnEx(3, () =>
                {
                    string status = null;
                    //ask the version information from SQL server
                    status = GetSQLServer2008AgentStatus(sqlConn)?.Trim();

                    //should not be null or Runnable
                    return status != null && !status.Equals("RUNNABLE", StringComparison.InvariantCultureIgnoreCase);

                });
        }

        /// <summary>
        /// We get the SQl agent status
        /// </summary>
        private static string GetSQLServer2008AgentStatus(SqlConnection sqlConn)
        {
            TheLog.WriteLine("Get the SQL Server Agent status");
            try
            {
                string ssql = "SELECT status FROM MASTER.dbo.sysprocesses WHERE program_name = N'SQLAgent - Generic Refresher'";

                SqlCommand command = new SqlCommand(ssql, sqlConn);
                command.CommandTimeout = 3600;

                // The cast is direct, so a NULL status (DBNull) throws and is caught, giving null
                // just like a missing row.
                string status = (string)command.ExecuteScalar();

                if (status != null)
                {
                    TheLog.WriteLine("SQL Server Agent status: " + status);
                }
                else
                {
                    TheLog.WriteLine("SQL Server Agent status: NULL");
                }

                return status;
            }
            catch (Exception ex)
            {
                TheLog.WriteLine(LogType.Warning, ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Class used for sorting
        /// </summary>
        public class FileNameComparer : IComparer<FileInfo>
        {
            /// <summary>
            /// Ordering uses string.CompareTo, a culture-sensitive text comparison rather than a
            /// numeric one, so "10_a.sql" sorts before "2_b.sql". Numeric prefixes need equal
            /// width, such as "02".
            /// </summary>
            public int Compare(FileInfo x, FileInfo y)
            {
                return x.Name.CompareTo(y.Name);
            }
        }

        /// <summary>
        /// We get al the SQL files and run them..
        /// </summary>
        public static bool RunSqlFiles(string sDirectory, SqlConnection sqlConn)
        {
            bool ok = true;

            // A missing directory is not an error: there is nothing to run, so the result is true.
            if (!Directory.Exists(sDirectory))
            {
                TheLog.WriteLine("Directory <{0}> not found, skipping SQL File execution", new object[] { sDirectory });
                return true;
            }

            DirectoryInfo dir = new DirectoryInfo(sDirectory);
            FileInfo[] files = dir.GetFiles("*.sql");
            Array.Sort(files, new FileNameComparer());

            foreach (var file in files)
            {
                // The && short-circuits, so files after the first failure are not run. With a.sql,
                // b.sql and c.sql where b fails, c is skipped and the result is false.
                ok = ok && RunSqlFile(file, sqlConn);
            }

            return ok;
        }

        /// <summary>
        /// We load a file into SQL and execute it
        /// </summary>
        private static bool RunSqlFile(FileInfo file, SqlConnection sqlConn)
        {
            try
            {
                TheLog.WriteLine(string.Format("Executing sql file {0}", Path.GetFileName(file.FullName)));
                // Each file's text is sent as one batch, as in RunSQLScript. Errors are logged
                // with the file name and reported as false.
                if (!file.Exists)
                {
                    TheLog.WriteLine(LogType.Error, "File not found: {0}", new object[] { file.FullName });
                    return false;
                }

                //read it
                string sScript = file.OpenText().ReadToEnd();

                //execute the script.

                SqlCommand command = new SqlCommand(sScript, sqlConn);
                command.CommandTimeout = 3600;
                command.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                TheLog.WriteLine(string.Format("RunSqlFile({0}) failed: {1}", Path.GetFileName(file.FullName), ex.Message));
                return false;
            }
        }

        /// <summary>
        /// We return a list of databases
        /// </summary>
        public static IEnumerable<string> ListDatabases(string sqlConnString)
        {
            SqlConnection sqlConn = null;
            try
            {
                sqlConn = new SqlConnection(sqlConnString);
                sqlConn.Open();
                return ListDatabases(sqlConn);
            }
            catch (Exception ex)
            {
                TheLog.WriteLine("SQL Server instance not found: " + ex.Message);
                return new List<string>();
            }
            finally
            {
                if (sqlConn != null)
                    sqlConn.Close();
            }
        }
        /// <summary>
        /// We create a list with all the databases
        /// </summary>
        public static List<string> ListDatabases(SqlConnection sqlConn, bool toLowerCase = true)
        {
            //read the sql database names
            SqlCommand sqlSelectCommand = new SqlCommand("select name from master..sysdatabases", sqlConn);
            sqlSelectCommand.CommandTimeout = 3600;

            SqlDataReader sqlReader = sqlSelectCommand.ExecuteReader();

            List<string> dbs = new List<string>();

            while (sqlReader.Read())
            {
                if (toLowerCase)
                    dbs.Add(sqlReader["name"].ToString().ToLower());
                else
                    dbs.Add(sqlReader["name"].ToString());
            }
            sqlReader.Close();

            return dbs;
        }

        public static List<string> CheckDbForErrors(string sDatabase, SqlConnection sqlConn)
        {
            TheLog.WriteLine("Checking database for errors");

            try
            {
                // TABLERESULTS returns DBCC's messages as rows that the reader can walk, and
                // NO_INFOMSGS leaves out informational ones. The database name is passed as a
                // parameter.
                var sSQL = "DBCC CHECKDB(@dbname) WITH TABLERESULTS,NO_INFOMSGS";

                SqlCommand cmd = new SqlCommand(sSQL, sqlConn);
                cmd.CommandTimeout = 3600;

                cmd.Parameters.Add(new SqlParameter("@dbname", sDatabase));

                SqlDataReader sqlReader = cmd.ExecuteReader();

                List<string> allMessages = new List<string>();
                List<string> fatalMessages = new List<string>();

                while (sqlReader.Read())
                {
                    //get the level                    

                    //level can be "DBCC execution completed. If DBCC printed error messages, 
                    //contact your system administrator."
                    //test for it, nothing else is safe to do...

                    string sLevel = sqlReader["level"].ToString();
                    // Level is the message severity. Only levels above 10, which are errors in SQL
                    // Server, are returned, and each is also logged. A level that does not parse
                    // throws and ends in the catch.
                    int level = Int32.Parse(sLevel);

                    if (level > 10)
                    {
                        string msg = sqlReader["MessageText"].ToString();
                        fatalMessages.Add(msg);

                        TheLog.WriteLine(LogType.Error, msg);
                    }
                    else
                    {
                        allMessages.Add(sqlReader["MessageText"].ToString());
                    }
                }
                sqlReader.Close();

                return fatalMessages;
            }
            catch (Exception ex)
            {
                // A failure to run the check returns a one-item list holding the exception text,
                // so callers see a non-empty list just as for database errors.
                return new List<string> { ex.ToString() };
            }
        }

        /// <summary>
        /// We test if we have any open connections to a database
        /// if DatabaseConverter took over its ok
        /// </summary>
        public static int GetOpenConnections(string sDatabase, SqlConnection sqlConn)
        {
            TheLog.WriteLine("Checking for open connections to " + sDatabase);

            try
            {
                // An unknown name makes DB_ID return NULL, the comparison then matches no row, and
                // the count is 0. The count includes this connection if it is using that database.
                var sSQL = "select count(SPId) from MASTER..SysProcesses WHERE DBId = DB_ID(@dbname);";

                SqlCommand sqlSelectCommand = new SqlCommand(sSQL, sqlConn);
                sqlSelectCommand.CommandTimeout = 3600;

                sqlSelectCommand.Parameters.Add(new SqlParameter("@dbname", sDatabase));

                // COUNT returns int, so the unboxing cast matches. The -1 from the catch
                // distinguishes a failed query from zero connections.
                int iResult = (int)sqlSelectCommand.ExecuteScalar();

                TheLog.WriteLine(iResult + " connections open to " + sDatabase);

                return iResult;
            }
            catch (Exception ex)
            {
                TheLog.WriteLine(ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// We detatch a  database
        /// </summary>
        public static bool DetachDb(string sDatabase, SqlConnection sqlConn)
        {
            TheLog.WriteLine("Detaching database: " + sDatabase);

            try
            {
                // Success is read from the procedure's return value: 0 means detached, anything
                // else is logged and reported as false. Exceptions also give false.
                SqlCommand command = new SqlCommand("sp_detach_db", sqlConn);
                command.CommandTimeout = 3600;

                command.CommandType = CommandType.StoredProcedure;

                command.Parameters.Add(new SqlParameter("@dbname", sDatabase));
                SqlParameter rc = command.Parameters.Add("@ret", SqlDbType.Int);
                rc.Direction = ParameterDirection.ReturnValue;

                command.ExecuteNonQuery();

                int iResult = (int)rc.Value;
                bool bOk = (iResult == 0);
                if (iResult != 0) TheLog.WriteLine("Detach failed for database: " + sDatabase);

                return bOk;
            }
            catch (Exception ex)
            {
                TheLog.WriteLine(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// We attach a named database
        /// </summary>
        public static bool AttachDb(string sDatabase, List<string> files, SqlConnection sqlConn)
        {
            TheLog.WriteLine("Attaching database: " + sDatabase);

            try
            {
                // A null or empty list throws into the catch below, so the caller sees only false
                // and a logged message.
                if (files == null || files.Count == 0)
                    throw new Exception("No files to attach!");

                //we attach a maximum of 16 files, in the order:  mdf, ldf, ndf
                SqlCommand command = new SqlCommand("sp_attach_db ", sqlConn);
                command.CommandTimeout = 3600;

                command.CommandType = CommandType.StoredProcedure;

                command.Parameters.Add(new SqlParameter("@dbname", sDatabase));

                // Files map to numbered parameters in list order: ["a.mdf", "a.ldf"] gives
                // @filename1=a.mdf and @filename2=a.ldf, so the list order is the order the
                // procedure receives them.
                for (int i = 0; i < files.Count; i++)
                {
                    command.Parameters.Add(new SqlParameter("@filename" + (i + 1), files[i]));
                }

                SqlParameter rc = command.Parameters.Add("@ret", SqlDbType.Int);
                rc.Direction = ParameterDirection.ReturnValue;

                command.ExecuteNonQuery();

                // Same return-value check as DetachDb: 0 means attached.
                int iResult = (int)rc.Value;
                bool bOk = (iResult == 0);
                if (iResult != 0)
                    TheLog.WriteLine("Attach failed for database: " + sDatabase);


                return bOk;
            }
            catch (Exception ex)
            {
                TheLog.WriteLine(LogType.Error, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Executes a SQL script. using ODBC
        /// </summary>
        public static string ExecuteScriptLocal(string sScriptFile, string sServer, string sDatabase)
        {
            TheLog.WriteLine("Executing script {0} on {1} -> {2}", new object[] { Path.GetFileName(sScriptFile), sServer, sDatabase });

            // The tool may be SQLCMD.exe, since PathToOSQL prefers it. A missing tool or a missing
            // script throws before any process starts.
            string pathToOsql = PathToOSQL();

            if (pathToOsql == null)
            {
                throw new Exception("OSQL Not found");
            }

            if (!File.Exists(sScriptFile))
            {
                throw new Exception(string.Format("Script file '{0}' not found", sScriptFile));
            }

            string tmp = Path.GetTempPath();
            string tmpResult = Path.Combine(tmp, "TmpSQL.txt");

            // The fixed result file is removed first so output left by an earlier run cannot be
            // read as this run's; File.Delete does nothing when the file is absent. Because the
            // name is fixed, runs must not overlap.
            File.Delete(tmpResult);

            // -E uses Windows authentication and -o writes output to the temp file; the server and
            // database names are placed unquoted. -n (no numbering) is an osql switch that SQLCMD lacks.
            string numbering = Path.GetFileName(pathToOsql).Equals("OSQL.exe", StringComparison.OrdinalIgnoreCase) ? "-n " : "";
            // -l 120 sets the login timeout, -i reads the script and -u asks for Unicode output.
            // Example with osql: server srv, database db1 and script c:\s.sql give -l 120 -n -S
            // srv -d db1 -E -i "c:\s.sql" -u -o "<temp path>TmpSQL.txt".
            string parameters = string.Format("-l 120 {4}-S {0} -d {1} -E -i \"{2}\" -u -o \"{3}\"", sServer, sDatabase, sScriptFile, tmpResult, numbering);

            // The command line is not logged here; only the exit code is.
            int iExitCode = RunProcess(pathToOsql, parameters, false);
            TheLog.WriteLine("Exitcode: " + iExitCode);

            string result;
            // The script counts as not executed when no result file appears, even if the exit code
            // was 0.
            if (File.Exists(tmpResult))
            {
                result = File.ReadAllText(tmpResult).Trim();
            }
            else
            {
                throw new Exception("Result file not found, script not executed");
            }

            // Only exit code 0 and 1073807364 are accepted; their output is logged as info and
            // returned. Any other code logs the output as an error and throws, so the caller gets
            // only the code in the message.
            switch (iExitCode)
            {
                case 0:
                case 1073807364:
                    TheLog.WriteLine(LogType.Info, result);
                    return result;
            }
            TheLog.WriteLine(LogType.Error, result);
            throw new Exception("Execute script failed with code: " + iExitCode);
        }

        /// <summary>
        /// We get the path to the OSQL executable
        /// </summary>
        public static string PathToOSQL()
        {
            // Both tools are searched, and SQLCMD, tested second, wins when both are present.
            string sOsqlPath = FindFile("OSQL.exe");
            string sSqlcmdPath = FindFile("SQLCMD.exe");

            string sFile = null;
            if (sOsqlPath != null && File.Exists(sOsqlPath))
            {
                sFile = sOsqlPath;
            }
            
            if (sSqlcmdPath != null && File.Exists(sSqlcmdPath))
            {
                sFile = sSqlcmdPath;
            }

            if (sFile != null)
            {
                TheLog.WriteLine(LogType.Info, "OSQL/SQLCMD found at '{0}'", new object[] { sFile });
            }
            else
            {
                TheLog.WriteLine(LogType.Error, "OSQL/SQLCMD not found");
            }

            return sFile;
        }

        private static string FindFile(string fileName, params string[] extraPaths)
        {
            // A relative name is first tried against the current directory. Then each PATH entry
            // is tried in order, followed by any extraPaths, of which PathToOSQL passes none.
            if (File.Exists(fileName))
            {
                return Path.GetFullPath(fileName);
            }
            string env = Environment.GetEnvironmentVariable("PATH");
            
            if (env == null) return null;
            // Splitting on both ';' and Path.PathSeparator covers either separator; on Windows
            // they are the same character.
            List<string> paths = new List<string>(env.Split(new[] { ';', Path.PathSeparator }));

            paths.AddRange(extraPaths);

            // Existence is tested on the path with environment variables expanded, but the
            // unexpanded path is returned, so an entry such as %SystemRoot%\x comes back with the
            // variable still in it.
            return paths
                .Select(path => Path.Combine(path, fileName))
                .FirstOrDefault(f => File.Exists(Environment.ExpandEnvironmentVariables(f)));
        }

        public static int RunProcess(string sProcess, string sArguments, bool bWriteToLog)
        {
            if (bWriteToLog)
            {
                TheLog.WriteLine("Running {0} {1}", new object[] { sProcess, sArguments });
            }

            ProcessStartInfo startInfo = new ProcessStartInfo(sProcess, sArguments);
            // With UseShellExecute true the process starts through the shell. CreateNoWindow has
            // no effect there, so the hidden WindowStyle is what hides the window, and output
            // cannot be redirected.
            startInfo.UseShellExecute = true;
            startInfo.CreateNoWindow = true;
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;

            Process aProc = Process.Start(startInfo);

            // WaitForExit has no timeout, so the caller is blocked until the process ends.
            aProc.WaitForExit();

            int iExitCode;
            try
            {
                iExitCode = aProc.ExitCode;
                // This exit code is mapped to 0, so callers see success for it. If ExitCode cannot
                // be read at all, 123 is returned instead.
                if (iExitCode == -2146234327)
                    iExitCode = 0;
            }
            catch (Exception)
            {
                iExitCode = 123;
            }

            // Close releases the process handle; this is done only after the exit code has been
            // read, since reading it later would fail.
            aProc.Close();

            if (bWriteToLog)
            {
                TheLog.WriteLine("Process returned '{0}'", new object[] { iExitCode });
            }

            return iExitCode;
        }

        public static bool BackupDatabase(SqlConnection sqlConn, string sDatabase, string sBackupFile)
        {
            // T-SQL accepts variables for both the database name and the disk path, so neither
            // value is spliced into the text. WITH INIT overwrites backup sets already in the
            // file, and the timeout is 10000 seconds.
            SqlCommand command = new SqlCommand("BACKUP DATABASE @dbname TO DISK = @backupFile WITH INIT", sqlConn)
            {
                CommandTimeout = 10000,
                Parameters = {new SqlParameter("@dbname", sDatabase), new SqlParameter("@backupFile", sBackupFile)}
            };

            command.ExecuteScalar();

            // True is returned whenever the command completes; a failed backup throws a
            // SqlException to the caller rather than giving false.
            return true;
        }
    }
}

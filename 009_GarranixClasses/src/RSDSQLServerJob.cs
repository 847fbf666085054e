/*
 * Wraps one SQL Server Agent job, found by name, and runs msdb stored procedures against it over a
 * connection the caller supplies. The constructor looks the job up once through RefreshJobInfo,
 * and that lookup alone sets Exists. DeleteJob, StartJob and EnableJob each return false without
 * contacting the server when Exists is false. RefreshJobInfo copies the first row of sp_help_job
 * output into the public properties, and StartJob calls it repeatedly to poll for completion when
 * asked to wait. No method here opens or closes the connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading;

namespace Garranix.Classes
{
  /// <summary>
  /// The numbers must equal the codes sp_help_job reports in current_execution_status, because
  /// RefreshJobInfo casts that column straight to this enum.
  /// </summary>
  public enum SQLJobStatus
  {
    Unknown = 0,
    Executing = 1,
    WaitingForThread = 2,
    BetweenRetries = 3,
    Idle = 4,
    Suspended = 5,
    obsolete = 6,
    PerformingCompletion = 7,
  }

  /// <summary>
  /// Cast from last_run_outcome, so the values keep the server's codes, which skip 2 and 4; any
  /// other code becomes an unnamed enum value.
  /// </summary>
  public enum SQLJobLastRunStatus
  {
    Failed = 0,
    Succeeded = 1,
    Canceled = 3,
    Unknown = 5,
  }

  public class RSDSQLServerJob
  {
    /// <summary>
    /// Shared by every command this class creates; the caller owns it and must have it open before
    /// any call, the constructor included.
    /// </summary>
    readonly SqlConnection sqlConnection;

    public RSDSQLServerJob( SqlConnection sqlConnection, string sJobName )
    {
      this.sqlConnection = sqlConnection;
      name = sJobName;
      // Exists reflects only this first lookup; later calls to RefreshJobInfo or DeleteJob do not
      // change it.
      Exists = RefreshJobInfo();
    }

    /// <summary>
    /// Returns true when sp_help_job yields a row for the job name, after loading that row into the
    /// properties; returns false when no row comes back, or when the lookup throws, in which case
    /// the exception is logged rather than raised.
    /// </summary>
    public bool RefreshJobInfo()
    {
      SqlCommand jobStatusCommand = sqlConnection.CreateCommand();
      jobStatusCommand.CommandType = CommandType.StoredProcedure;
      jobStatusCommand.CommandText = "msdb..sp_help_job";
      // Allows each execution of the procedure up to 600 seconds, ten minutes.
      jobStatusCommand.CommandTimeout = 600;
      SqlParameter jobNameParameter = jobStatusCommand.Parameters.Add( "@job_name", SqlDbType.VarChar );
      jobNameParameter.Direction = ParameterDirection.Input;
      jobNameParameter.Value = name;
      SqlParameter jobAspectParameter = jobStatusCommand.Parameters.Add( "@job_aspect", SqlDbType.VarChar );
      jobAspectParameter.Direction = ParameterDirection.Input;
      // Asks only for the job's own summary row, so the reader's first result set holds the
      // columns read below.
      jobAspectParameter.Value = "JOB";

      SqlDataReader jobStatusReader = null;
      try
      {
        // The query and every field read run inside Retry.OnEx with a count of 3, and its result
        // becomes this method's result.
        return Retry.OnEx( 3, delegate()
        {
          jobStatusReader = jobStatusCommand.ExecuteReader();
          if( jobStatusReader.Read() )
          {
            current_execution_status = (SQLJobStatus) jobStatusReader[ "current_execution_status" ];
            job_id = jobStatusReader[ "job_id" ].ToString();
            originating_server = jobStatusReader[ "originating_server" ] as string;
            // The name is overwritten with the server's value, and every later command sends this
            // value as @job_name.
            name = jobStatusReader[ "name" ] as string;
            // Numeric columns pass -1, and the date columns pass DateTime.MinValue, to SafeParser
            // as the fallback value.
            enabled = SafeParser.ToInt( jobStatusReader[ "enabled" ], -1 );
            description = jobStatusReader[ "description" ] as string;
            start_step_id = SafeParser.ToInt( jobStatusReader[ "start_step_id" ], -1 );
            category = jobStatusReader[ "category" ] as string;
            owner = jobStatusReader[ "owner" ] as string;
            notify_level_eventlog = SafeParser.ToInt( jobStatusReader[ "notify_level_eventlog" ], -1 );
            notify_level_email = SafeParser.ToInt( jobStatusReader[ "notify_level_email" ], -1 );
            notify_level_netsend = SafeParser.ToInt( jobStatusReader[ "notify_level_netsend" ], -1 );
            notify_level_page = SafeParser.ToInt( jobStatusReader[ "notify_level_page" ], -1 );
            notify_email_operator = jobStatusReader[ "notify_email_operator" ] as string;
            notify_netsend_operator = jobStatusReader[ "notify_netsend_operator" ] as string;
            notify_page_operator = jobStatusReader[ "notify_page_operator" ] as string;
            delete_level = SafeParser.ToInt( jobStatusReader[ "delete_level" ], -1 );
            date_created = SafeParser.ToDateTime( jobStatusReader[ "date_created" ], DateTime.MinValue );
            date_modified = SafeParser.ToDateTime( jobStatusReader[ "date_modified" ], DateTime.MinValue );
            version_number = SafeParser.ToInt( jobStatusReader[ "version_number" ], -1 );

            // These two ints are the baseline StartJob compares before and after starting, to tell
            // a new run from the previous one.
            last_run_date = SafeParser.ToInt( jobStatusReader[ "last_run_date" ], -1 );
            last_run_time = SafeParser.ToInt( jobStatusReader[ "last_run_time" ], -1 );
            last_run_outcome = (SQLJobLastRunStatus) SafeParser.ToInt( jobStatusReader[ "last_run_outcome" ], -1 );

            next_run_date = SafeParser.ToInt( jobStatusReader[ "next_run_date" ], -1 );
            next_run_time = SafeParser.ToInt( jobStatusReader[ "next_run_time" ], -1 );
            next_run_schedule_id = SafeParser.ToInt( jobStatusReader[ "next_run_schedule_id" ], -1 );
            current_execution_step = jobStatusReader[ "current_execution_step" ] as string;
            current_retry_attempt = jobStatusReader[ "current_retry_attempt" ] as string;
            has_step = SafeParser.ToInt( jobStatusReader[ "has_step" ], -1 );
            has_schedule = SafeParser.ToInt( jobStatusReader[ "has_schedule" ], -1 );
            has_target = SafeParser.ToInt( jobStatusReader[ "has_target" ], -1 );
            type = SafeParser.ToInt( jobStatusReader[ "type" ], -1 );
            
            return true;
          }
          return false;
        } );
      }
      catch( Exception ex )
      {
        TheLog.WriteLine( "Unable to retreive job info: {0}", ex );
        return false;
      }
      finally
      {
        // Closed on every path (row, no row or exception) so the connection can run the next
        // command.
        if( jobStatusReader != null )
          jobStatusReader.Close();
      }
    }

    /// <summary>
    /// Removes the job with sp_delete_job and returns true once the call completes; a server error
    /// propagates as an exception, since nothing here catches it.
    /// </summary>
    public bool DeleteJob()
    {
      if( !Exists )
        return false; // Non-existing job

      SqlCommand jobCommandParameters = sqlConnection.CreateCommand();
      jobCommandParameters.CommandType = CommandType.StoredProcedure;
      jobCommandParameters.CommandText = "msdb..sp_delete_job";
      SqlParameter jobNameParameter = jobCommandParameters.Parameters.Add( "@job_name", SqlDbType.VarChar );
      jobNameParameter.Direction = ParameterDirection.Input;
      jobNameParameter.Value = name;
      jobCommandParameters.ExecuteNonQuery();
      return true;
    }

    /// <summary>
    /// Starts the job with sp_start_job; with bWait false it returns true as soon as the start
    /// request completes, and with bWait true it polls every 10 seconds until the run is recorded
    /// or a timeout is reached.
    /// </summary>
    public bool StartJob( bool bWait )
    {
      if( !Exists )
        return false; // Non-existing job

      SqlCommand jobCommandParameters = sqlConnection.CreateCommand();
      jobCommandParameters.CommandType = CommandType.StoredProcedure;
      jobCommandParameters.CommandText = "msdb..sp_start_job";
      SqlParameter jobNameParameter = jobCommandParameters.Parameters.Add( "@job_name", SqlDbType.VarChar );
      jobNameParameter.Direction = ParameterDirection.Input;
      jobNameParameter.Value = name;
      // Refreshes before starting so the date and time captured next belong to the run before this
      // one.
      if( bWait )
        RefreshJobInfo();
      int nPrevRunDate = last_run_date;
      int nPrevRunTime = last_run_time;
      jobCommandParameters.ExecuteNonQuery();

      // Counts finished polls; each follows one 10-second sleep, so 30 polls are 300 seconds.
      int nCount = 0;
      if( bWait )
        while( true )
        {
          Thread.Sleep( 10 * 1000 ); // Wait 10 seconds
          RefreshJobInfo();
          // Idle alone is not enough, because the job may not have started yet; a known outcome
          // with a changed last run date or time shows this run has been recorded.
          if( current_execution_status == SQLJobStatus.Idle && last_run_outcome != SQLJobLastRunStatus.Unknown
              && ( last_run_date != nPrevRunDate || last_run_time != nPrevRunTime ) )
            break;
          nCount++;

          // Tested only at the 30th poll, about 5 minutes in: a job still Idle with an Unknown
          // outcome then is treated as never having run, and the log shows 30 / 6 = 5 minutes.
          if( (current_execution_status == SQLJobStatus.Idle) && (last_run_outcome == SQLJobLastRunStatus.Unknown) && (nCount == 30) )
          {
            TheLog.WriteLine( "Timeout '{2}min' waiting for job '{0}' to return status, current status '{1}'", name, current_execution_status, nCount / 6 );
            return false;
          }

          // 8640 polls times 10 seconds is 86400 seconds; the log shows 8640 / 6 = 1440 minutes.
          if( nCount == 8640 ) // 8640 is 24 hours
          {
            TheLog.WriteLine( "Timeout '{2}min' waiting for job '{0}' to finish, current status '{1}'", name, current_execution_status, nCount / 6 );
            return false;
          }
        }
      return true;
    }

    /// <summary>
    /// Sets the job's enabled flag with sp_update_job, sending 1 or 0, and returns true once the
    /// call completes; the enabled property is not refreshed here.
    /// </summary>
    public bool EnableJob( bool bEnabled )
    {
      if( !Exists )
        return false; // Non-existing job

      SqlCommand sqlCommand = sqlConnection.CreateCommand();
      sqlCommand.CommandType = CommandType.StoredProcedure;
      sqlCommand.CommandText = "msdb..sp_update_job";
      SqlParameter jobNameParameter = sqlCommand.Parameters.Add( "@job_name", SqlDbType.VarChar );
      jobNameParameter.Direction = ParameterDirection.Input;
      jobNameParameter.Value = name;
      SqlParameter enabledFlagParameter = sqlCommand.Parameters.Add( "@enabled", SqlDbType.Int );
      enabledFlagParameter.Direction = ParameterDirection.Input;
      enabledFlagParameter.Value = bEnabled ? "1" : "0";
      sqlCommand.ExecuteNonQuery();
      return true;
    }

    /// <summary>
    /// Set once by the constructor and checked at the start of DeleteJob, StartJob and EnableJob.
    /// </summary>
    public bool Exists { get; private set; }
    /// <summary>
    /// These mirror sp_help_job columns by name and are written only by RefreshJobInfo; if no row
    /// was ever read they hold type defaults such as null and 0.
    /// </summary>
    public string category { get; private set; }
    public SQLJobStatus current_execution_status { get; private set; }
    public string current_execution_step { get; private set; }
    public string current_retry_attempt { get; private set; }
    public DateTime date_created { get; private set; }
    public DateTime date_modified { get; private set; }
    public int delete_level { get; private set; }
    public string description { get; private set; }
    public int enabled { get; private set; }
    public int has_schedule { get; private set; }
    public int has_step { get; private set; }
    public int has_target { get; private set; }
    public string job_id { get; private set; }
    public int last_run_date { get; private set; }
    public SQLJobLastRunStatus last_run_outcome { get; private set; }
    public int last_run_time { get; private set; }
    public string name { get; private set; }
    public int next_run_date { get; private set; }
    public int next_run_schedule_id { get; private set; }
    public int next_run_time { get; private set; }
    public string notify_email_operator { get; private set; }
    public int notify_level_email { get; private set; }
    public int notify_level_eventlog { get; private set; }
    public int notify_level_netsend { get; private set; }
    public int notify_level_page { get; private set; }
    public string notify_netsend_operator { get; private set; }
    public string notify_page_operator { get; private set; }
    public string originating_server { get; private set; }
    public string owner { get; private set; }
    public int start_step_id { get; private set; }
    public int type { get; private set; }
    public int version_number { get; private set; }

  } // End class
} // End namespace

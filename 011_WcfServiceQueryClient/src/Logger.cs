/*
 * Appends timestamped lines to a log file under C:\OpenStore that is named after the current
 * process. Debug mode is on exactly when the debug log file already exists: Log then writes there
 * and LogDebug is enabled; otherwise Log uses the normal file and LogDebug writes nothing. Each
 * public call first runs Init to fill the shared static paths, then opens the file, retrying while
 * it is locked.
 */
using System;
using System.IO;
using System.Globalization;
using System.Threading;

namespace WcfServiceQueryClient
{
    class Logger
    {
        static string _ProcessName = null;
        static string _ModuleVersion = null;
        static string NormalLogPath = null;
        static string DebugLogPath = null;
        static bool InitialInfoLogged = false;
        /// <summary>
        /// Starts far in the past, so the first write always differs in year and prints a date
        /// line.
        /// </summary>
        static DateTime LastLoggedTime = new DateTime(1973, 3, 7, 10, 0, 0);

        static void Init()
        {
            if (_ProcessName == null)
            {
                _ProcessName = System.Diagnostics.Process.GetCurrentProcess().ProcessName;
            }
            if (_ModuleVersion == null)
            {
                _ModuleVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
            if (NormalLogPath == null)
            {
                NormalLogPath = @"C:\OpenStore\WcfServiceQueryClient_" + _ProcessName + @".log";
                DebugLogPath = @"C:\OpenStore\WcfServiceQueryClient_" + _ProcessName + @".debug.log";
            }
        }

        public static bool IsDebugMode()
        {
            // If Init has not yet run, DebugLogPath is null and File.Exists returns false.
            return File.Exists(DebugLogPath);
        }

        public static void Log(string sMsg)
        {
            Init();
            if (IsDebugMode())
            {
                Log(DebugLogPath, sMsg);
            }
            else
            {
                Log(NormalLogPath, sMsg);
            }
        }
        //end Log
        
        public static void LogDebug(string sMsg)
        {
            Init();
            if (IsDebugMode())
            {
                Log(DebugLogPath, sMsg);
            }
        }
        //end LogDebug

        static void LogInfo(StreamWriter sw, string msg)
        {
            // Write line as follows (with this timestamp):
            // HH:mm:ss.fff, t:THREAD ID > message

            int threadId = Thread.CurrentThread.ManagedThreadId;
            DateTime dt = DateTime.Now;

            // The flag is static, so the banner appears once per process, in whichever file gets
            // the first line.
            if (!InitialInfoLogged)
            {
                string sLogStarted = String.Format("*** Log started: Exe ver.{0} ***", _ModuleVersion);
                sw.WriteLine(sLogStarted);
                InitialInfoLogged = true;
            }

            // Only year and hour are compared: 10:05 then 10:55 share one date line, while 10:59
            // then 11:00 add a new one.
            if (LastLoggedTime.Year != dt.Year || LastLoggedTime.Hour != dt.Hour)
            {
                string sDateTimeInfo = dt.ToString("s", DateTimeFormatInfo.InvariantInfo);
                sw.WriteLine(sDateTimeInfo);
                LastLoggedTime = dt;
            }

            string sLogInfo = dt.ToString("HH:mm:ss.fff", DateTimeFormatInfo.InvariantInfo) + ", t:" + threadId.ToString() + " > ";
            sw.WriteLine(sLogInfo + msg);
        }
        //end LogInfo

        static void Log(string sPathName, string sMsg)
        {
            // Up to five attempts, with a half-second pause after each IOException; after the
            // fifth failure the message is dropped.
            for (int i=0; i<5; ++i)
            {
                try
                {
                    using (StreamWriter sw = new StreamWriter(sPathName, true))
                    {
                        LogInfo(sw, sMsg);
                    }
                }
                catch(IOException)
                {
                    // Logfile locked.
                    // Sleep .5 seconds and retry.
                    Thread.Sleep(500);
                    continue;
                }

                // If we came here, we're OK. Don't reiterate.
                break;
            }
        }       
        //end Log
    }
}

using System;
using System.Diagnostics;
using System.IO;

namespace Garranix.Classes
{
    /// <summary>
    /// A log session: InitLog opens the process's log file in C:\LORROLIO\Logs\ so TheLog writes
    /// there too until every open session is disposed; new RSDLog() is a session without a file.
    /// </summary>
    public class RSDLog : IDisposable
    {
        private const string LogFolder = @"C:\LORROLIO\Logs\";
        private static readonly object m_Lock = new object();
        private static int m_OpenSessions;
        private bool m_HasFile;

        /// <summary>
        /// bNewFile true starts the file afresh; false (what every caller passes) appends.
        /// </summary>
        public static RSDLog InitLog(bool bNewFile)
        {
            string sFileName = LogFolder + Process.GetCurrentProcess().ProcessName + ".log";
            lock (m_Lock)
            {
                // On Windows the folder is made first; elsewhere the whole path is one file name.
                string sFolder = Path.GetDirectoryName(sFileName);
                if (!string.IsNullOrEmpty(sFolder))
                {
                    Directory.CreateDirectory(sFolder);
                }
                if (bNewFile && m_OpenSessions == 0 && File.Exists(sFileName))
                {
                    File.Delete(sFileName);
                }
                m_OpenSessions++;
                TheLog.FileName = sFileName;
            }
            return new RSDLog { m_HasFile = true };
        }

        public void Dispose()
        {
            if (!m_HasFile)
            {
                return;
            }
            m_HasFile = false;
            lock (m_Lock)
            {
                if (--m_OpenSessions == 0)
                {
                    TheLog.FileName = null;
                }
            }
        }
    }
}

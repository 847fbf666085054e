/*
 * Appends timestamped entries to text log files, retrying briefly when a file is busy. Each entry
 * starts with a header made of the local time in sortable invariant format, the process name and
 * the executing assembly's version. The process name and version are cached on first use by Init.
 * The four-argument Log routes messages: when the second file exists, both messages go there;
 * otherwise only the first message goes to the first file.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;

namespace SelvoNia
{
    class Logger
    {
        private static string m_ProcessName;
        private static string m_ModuleVersion;

        /// <summary>
        /// Fills each cached value only while it is still null, so later calls reuse the first
        /// lookup.
        /// </summary>
        private static void Init()
        {
            if (m_ProcessName == null)
            {
                m_ProcessName = Process.GetCurrentProcess().ProcessName;
            }
            if (m_ModuleVersion == null)
            {
                m_ModuleVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        public static void Log(string sPathName, string sMsg)
        {
            Init();

            // There are up to five attempts. On an IOException, such as another writer holding the
            // file, it waits 500 ms and retries. After five failures (about 2.5 s of waiting) the
            // message is dropped, while other exception types leave the method.
            for (int i = 0; i < 5; i++)
            {
                try
                {
                    string sHeader = DateTime.Now.ToString("s", DateTimeFormatInfo.InvariantInfo) +
                        " @" + m_ProcessName +
                        ", ExeVer(" + m_ModuleVersion +
                        ") ==> ";

                    // Append mode creates the file if it is missing. Disposing the writer after
                    // each entry releases the handle between calls.
                    using (StreamWriter file = new StreamWriter(sPathName, true))
                    {
                        file.WriteLine(sHeader + sMsg);
                        file.Flush();
                        file.Close();
                    }
                }
                catch (IOException)
                {
                    Thread.Sleep(500);
                    continue;
                }
                break;
            }
        }

        public static void LogIfPathExists(string sPathName, string sMsg)
        {
            // Unlike Log, this never creates the file, so the entry is written only if the file
            // already exists.
            if (!File.Exists(sPathName))
            {
                return;
            }

            Init();

            for (int i = 0; i < 5; i++)
            {
                try
                {
                    using (StreamWriter file = new StreamWriter(sPathName, true))
                    {
                        string sHeader = DateTime.Now.ToString("s", DateTimeFormatInfo.InvariantInfo) +
                            " @" + m_ProcessName +
                            ", ExeVer(" + m_ModuleVersion +
                            ") ==> ";

                        file.WriteLine(sHeader + sMsg);
                        file.Flush();
                        file.Close();
                    }
                }
                catch (IOException)
                {
                    Thread.Sleep(500);
                    continue;
                }
                break;
            }
        }

        public static void Log(string sPathName1, string sMsg1, string sPathName2, string sMsg2)
        {
            // Without the second file, only the first message is written, to the first path.
            if (!File.Exists(sPathName2))
            {
                Log(sPathName1, sMsg1);
                return;
            }

            LogIfPathExists(sPathName2, sMsg1);
            // An empty or one-character second message is skipped, so the one-argument wrapper
            // produces a single entry.
            if (sMsg2.Length > 1)
            {
                LogIfPathExists(sPathName2, sMsg2);
            }
        }
    }
}

using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;

namespace Garranix.Classes
{
    /// <summary>
    /// Writes every line to the console and, while an RSDLog file session is open, to its file too.
    /// A message without arguments is written as it is, never passed through string.Format.
    /// </summary>
    public static class TheLog
    {
        private static readonly object m_Lock = new object();
        private static string m_ProcessName;
        private static string m_ModuleVersion;

        /// <summary>Set by RSDLog while a file session is open; null otherwise.</summary>
        internal static string FileName;

        public static void WriteLine()
        {
            Write(LogType.Info, "");
        }

        public static void WriteLine(string sMsg)
        {
            Write(LogType.Info, sMsg);
        }

        public static void WriteLine(string sFormat, params object[] args)
        {
            Write(LogType.Info, Format(sFormat, args));
        }

        public static void WriteLine(LogType type, string sMsg)
        {
            Write(type, sMsg);
        }

        public static void WriteLine(LogType type, string sFormat, params object[] args)
        {
            Write(type, Format(sFormat, args));
        }

        private static string Format(string sFormat, object[] args)
        {
            return (args == null || args.Length == 0) ? sFormat : string.Format(sFormat, args);
        }

        private static void Write(LogType type, string sMsg)
        {
            lock (m_Lock)
            {
                if (m_ProcessName == null)
                {
                    m_ProcessName = Process.GetCurrentProcess().ProcessName;
                    m_ModuleVersion = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version.ToString();
                }

                string sLine = DateTime.Now.ToString("s", DateTimeFormatInfo.InvariantInfo) +
                    " @" + m_ProcessName +
                    ", ExeVer(" + m_ModuleVersion +
                    ") " + type + " ==> " + sMsg;

                Console.WriteLine(sLine);

                if (FileName == null)
                {
                    return;
                }

                // Up to five attempts, 500 ms apart, while another process holds the file.
                for (int i = 0; i < 5; i++)
                {
                    try
                    {
                        using (StreamWriter file = new StreamWriter(FileName, true))
                        {
                            file.WriteLine(sLine);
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
        }
    }
}

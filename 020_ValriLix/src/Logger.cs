/*
 * Appends timestamped lines to two fixed files. The debug file is written only if it already
 * exists, so creating that file turns debug logging on. Every line begins with a sortable local
 * timestamp, the process name and the assembly version, which Init reads once and then caches. If
 * a write hits an IOException, for instance because another process holds the file, it waits half
 * a second and tries again, up to five times in all.
 */
using System;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Globalization;
using System.Threading;

namespace ValriLix
{
    internal class Logger
    {
        private static string _ProcessName = null;

        private static string _ModuleVersion = null;
            
        private static void Init()
        {
            if ( _ProcessName == null )
                _ProcessName = Process.GetCurrentProcess().ProcessName;
            if ( _ModuleVersion == null )
                _ModuleVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    
        private static string sPathName = "C:\\OpenStore\\ValriLix.log";
        
        private static string sPathName2 = "C:\\OpenStore\\ValriLix.debug.log";
    
        public static void Log(string sMsg)
        {
            Init();
            
            for ( int i=0; i < 5; i++ )
            {
                try {
                    // The "s" format gives the invariant yyyy-MM-ddTHH:mm:ss pattern, so lines
                    // sort by time.
                    string sLine = DateTime.Now.ToString("s", DateTimeFormatInfo.InvariantInfo) + " @" + _ProcessName + ", ExeVer(" + _ModuleVersion + ") ==> ";
                    
                    // Append mode adds to the main log, creating it if it is missing.
                    using ( StreamWriter sw = new StreamWriter(sPathName, true ) )
                    {
                        sw.WriteLine(sLine + sMsg);
                        sw.Flush();
                        sw.Close();
                    }
                }
                catch (IOException)
                {                    
                    Thread.Sleep(500);
                    continue;
                }                
                // The loop ends after one successful write. After five failures the message is
                // lost without any error being raised. Exceptions other than IOException propagate
                // to the caller.
                break;
            }
        }

        public static void LogIfPathExists(string sMsg)
        {
            // This check runs before Init, so when debug logging is off the method does no other
            // work.
            if ( ! File.Exists(sPathName2) )
                return;
                
            Init();
            
            for ( int i=0; i < 5; i++ )
            {
                try {
                    string sLine = DateTime.Now.ToString("s", DateTimeFormatInfo.InvariantInfo) + " @" + _ProcessName + ", ExeVer(" + _ModuleVersion + ") ==> ";
                    
                    using ( StreamWriter sw = new StreamWriter(sPathName2, true ) )
                    {
                        sw.WriteLine(sLine + sMsg);
                        sw.Flush();
                        sw.Close();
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

        /// <summary>
        /// Without the debug file, sMsg1 goes to the main log if it is non-empty. With the debug
        /// file, sMsg2 is used only if it is longer than one character, otherwise sMsg1. For
        /// example, sMsg2 "x" logs sMsg1 to the debug file. A null argument throws.
        /// </summary>
        public static void Log(string sMsg1, string sMsg2)
        {
            if ( ! File.Exists(sPathName2) )
            {
                if ( sMsg1.Length > 0 )
                    Log(sMsg1);
            }
            else
            {
                if ( sMsg2.Length > 1 )
                    LogIfPathExists(sMsg2);
                else if ( sMsg1.Length > 0 )
                    LogIfPathExists(sMsg1);
            }
        }
    }
}

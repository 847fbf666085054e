using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Garranix.Classes;

namespace Garranix.InstallScript.Export
{
    public static class RSDToolsInner
    {
        private static string HostsFile
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "drivers", "etc", "hosts"); }
        }

        /// <summary>Replaces the entries of hostName in the hosts file by "ip hostName"; throws on failure.</summary>
        public static void UpdateHostFile(string ip, string hostName)
        {
            TheLog.WriteLine("Updating hosts file {0}: {1} {2}", HostsFile, ip, hostName);
            RewriteHostFile(hostName, ip + " " + hostName);
        }

        /// <summary>Removes every entry of hostName from the hosts file; throws on failure.</summary>
        public static void RemoveHostFileEntry(string hostName)
        {
            TheLog.WriteLine("Removing {0} from hosts file {1}", hostName, HostsFile);
            RewriteHostFile(hostName, null);
        }

        /// <summary>
        /// Copies the hosts file to a temp file beside it without the lines naming hostName, adds
        /// newEntry, and only then replaces the hosts file, so a failed read leaves it untouched.
        /// </summary>
        private static void RewriteHostFile(string hostName, string newEntry)
        {
            string sHosts = HostsFile;
            string sTemp = sHosts + "-acatemp";
            string sFolder = Path.GetDirectoryName(sHosts);
            if (!string.IsNullOrEmpty(sFolder))
            {
                Directory.CreateDirectory(sFolder);
            }

            using (StreamWriter w = new StreamWriter(sTemp))
            {
                if (File.Exists(sHosts))
                {
                    using (StreamReader r = File.OpenText(sHosts))
                    {
                        string strLine;
                        while ((strLine = r.ReadLine()) != null)
                        {
                            if (!NamesHost(strLine, hostName))
                            {
                                w.WriteLine(strLine);
                            }
                        }
                    }
                }
                if (newEntry != null)
                {
                    w.WriteLine(newEntry);
                }
            }

            File.Copy(sTemp, sHosts, true);
            File.Delete(sTemp);
        }

        /// <summary>True for an entry line (not a comment) whose host names include hostName.</summary>
        private static bool NamesHost(string sLine, string hostName)
        {
            int iComment = sLine.IndexOf('#');
            string sEntry = iComment == -1 ? sLine : sLine.Substring(0, iComment);
            return sEntry.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries).Skip(1)
                .Any(name => string.Equals(name, hostName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Closes, then kills, every process of that name; bIncludeCurrentProcess false leaves the
        /// current process alone.
        /// </summary>
        public static void CloseProcessesByName(string sName, bool bIncludeCurrentProcess)
        {
            int iCurrentId = Process.GetCurrentProcess().Id;
            foreach (Process process in Process.GetProcessesByName(sName))
            {
                if (!bIncludeCurrentProcess && process.Id == iCurrentId)
                {
                    continue;
                }
                try
                {
                    TheLog.WriteLine("Closing process {0} ({1})", sName, process.Id);
                    if (!process.CloseMainWindow() || !process.WaitForExit(5000))
                    {
                        process.Kill();
                        process.WaitForExit(5000);
                    }
                }
                catch (Exception ex)
                {
                    TheLog.WriteLine(LogType.Warning, "Could not close process {0}: {1}", process.Id, ex.Message);
                }
            }
        }
    }
}

using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Diagnostics;

namespace Garranix.Classes
{
    #region Xml
    [XmlRoot]
    public class MUAuthCab
    {
        [XmlAttribute] public string DownloadURL;
        
        [XmlAttribute] public string RevisionId;
    }

    [XmlRoot(ElementName = "Architecture")]
    public class WUAArchitecture
    {
        [XmlAttribute]
        public string downloadUrl { get; set; }
        [XmlAttribute]
        public string clientVersion { get; set; }
        [XmlAttribute]
        public string name { get; set; }
    }

    [XmlRoot]
    public class StandaloneRedist
    {
        [XmlAttribute]
        public string Version { get; set; }

        [XmlElement] 
        public List<WUAArchitecture> architecture;

        [XmlElement] 
        public List<MUAuthCab> MUAuthCab;
    }

    [XmlRoot]
    public class WURedist
    {
        [XmlElement]
        public StandaloneRedist StandaloneRedist { get; set; }

        /// <summary>
        /// FileMode.Create truncates an existing file, so the previous XML is replaced, not merged.
        /// </summary>
        public void Save(string sFileName)
        {
            var oSerializer = new XmlSerializer(typeof(WURedist));
            using (var oStream = new FileStream(sFileName, FileMode.Create, FileAccess.ReadWrite))
            {
                oSerializer.Serialize(oStream, this);
            }
        }

        public static WURedist Load(string sFileName)
        {
            var oSerializer = new XmlSerializer(typeof(WURedist));
            using (var oStream = new FileStream(sFileName, FileMode.Open, FileAccess.Read))
            {
                return (WURedist)oSerializer.Deserialize(oStream);
            }
        }
    }
    #endregion

    #region Tools
    public class Tools
    {
        public static string Get64bitSystem32Folder()
        {
            // A 32-bit process on 64-bit Windows is redirected from system32 to the 32-bit folder;
            // sysnative exists only for such processes and reaches the real 64-bit folder.
            string system32Dir = Environment.ExpandEnvironmentVariables("%windir%\\system32\\");
            string sysnativeDir = Environment.ExpandEnvironmentVariables("%windir%\\sysnative\\");
            if (Directory.Exists(sysnativeDir))
                system32Dir = sysnativeDir;
            return system32Dir;
        }

        /// <summary>
        /// Always returns true; the exit code of the started program is not read, and a failed
        /// start or a declined elevation prompt surfaces as an exception from Start.
        /// </summary>
        public static bool RunExecutable(string sExecutable, string sParameters)
        {
            var oProcess = new Process();
            var oProcessStartInfo = new ProcessStartInfo(sExecutable, sParameters) {
                WindowStyle = ProcessWindowStyle.Hidden,
                UseShellExecute = true
            };

            // Major version 6 and above have UAC, so the runas verb asks for elevation; it only
            // takes effect because UseShellExecute is true.
            if (Environment.OSVersion.Version.Major >= 6)
            {
                // Admin Rights Needed
                oProcessStartInfo.Verb = "runas";
            }

            oProcess.StartInfo = oProcessStartInfo;
            oProcess.Start();
            // Blocks the calling thread until the setup program ends, with no timeout.
            oProcess.WaitForExit();
            return (true);
        }
    }

    #endregion
    #region WindowsUpdateEntry
    public class WindowsUpdateEntry
    {
        public WindowsUpdateEntry(String sName, DateTime dtInstallDate)
        {
            Name = sName;
            InstallDate = dtInstallDate;
        }
        public readonly DateTime InstallDate;
        public readonly String Name;
    }
    #endregion
}

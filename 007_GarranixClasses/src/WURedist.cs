/*
 * Holds the XML model of the Windows Update redistributable list, plus small Windows helpers used
 * when installing the update agent. WURedist.Load deserializes the unpacked list into WURedist,
 * StandaloneRedist and its architecture and MUAuthCab entries. Tools runs external programs,
 * possibly elevated, finds the native system folder and checks Authenticode signatures through
 * WinVerifyTrust. WindowsUpdateEntry carries one history item's title and date.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Garranix.Classes
{
    #region Xml
    /// <summary>
    /// Each repeated MUAuthCab element under StandaloneRedist becomes one instance, and its two
    /// attributes map to the public fields by exact, case-sensitive name.
    /// </summary>
    [XmlRoot]
    public class MUAuthCab
    {
        [XmlAttribute] public string DownloadURL;
        
        [XmlAttribute] public string RevisionId;
    }

    /// <summary>
    /// The ElementName only applies when this type is a document root; inside StandaloneRedist the
    /// element name comes from the architecture field. Attribute names are lowercase to match the
    /// XML.
    /// </summary>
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

        /// <summary>
        /// Without a wrapper element, each architecture child element is read straight into this
        /// list.
        /// </summary>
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
        /// FileMode.Create overwrites any existing file of that name.
        /// </summary>
        public void Save(string sFileName)
        {
            var oSerializer = new XmlSerializer(typeof(WURedist));
            using (var oStream = new FileStream(sFileName, FileMode.Create, FileAccess.ReadWrite))
            {
                oSerializer.Serialize(oStream, this);
            }
        }

        /// <summary>
        /// Malformed XML or a different root element makes Deserialize throw
        /// InvalidOperationException.
        /// </summary>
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
            string system32Dir = Environment.ExpandEnvironmentVariables("%windir%\\system32\\");
            string sysnativeDir = Environment.ExpandEnvironmentVariables("%windir%\\sysnative\\");
            // On 64-bit Windows a 32-bit process is redirected from system32 to the 32-bit folder.
            // Sysnative is visible only in that case and reaches the real system32, so its
            // presence decides the result. Both paths keep a trailing backslash.
            if (Directory.Exists(sysnativeDir))
                system32Dir = sysnativeDir;
            return system32Dir;
        }

        /// <summary>
        /// Starts a program hidden through the shell and blocks until it exits. The result is true
        /// whenever starting and waiting do not throw; the exit code is not read.
        /// </summary>
        public static bool RunExecutable(string sExecutable, string sParameters)
        {
            var oProcess = new Process();
            var oProcessStartInfo = new ProcessStartInfo(sExecutable, sParameters) {
                WindowStyle = ProcessWindowStyle.Hidden,
                UseShellExecute = true
            };

            // For Windows major version 6 and above, the runas verb requests elevation, which only
            // takes effect because UseShellExecute is true.
            if (Environment.OSVersion.Version.Major >= 6)
            {
                // Admin Rights Needed
                oProcessStartInfo.Verb = "runas";
            }

            oProcess.StartInfo = oProcessStartInfo;
            oProcess.Start();
            oProcess.WaitForExit();
            return (true);
        }

        /// <summary>
        /// True when the file's Authenticode signature is valid and chains to a trusted root (WinVerifyTrust).
        /// </summary>
        public static bool IsSignatureTrusted(string sFile)
        {
            // WINTRUST_DATA takes the file record by pointer, so it is first marshalled into
            // unmanaged memory. DestroyStructure frees the marshalled path string, and then
            // FreeHGlobal frees the block itself, in that order.
            var fileInfo = new WINTRUST_FILE_INFO { cbStruct = (uint)Marshal.SizeOf(typeof(WINTRUST_FILE_INFO)), pcwszFilePath = sFile };
            IntPtr pFile = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(WINTRUST_FILE_INFO)));
            try
            {
                Marshal.StructureToPtr(fileInfo, pFile, false);
                // No UI (2), the union holds a file (1)
                var data = new WINTRUST_DATA { cbStruct = (uint)Marshal.SizeOf(typeof(WINTRUST_DATA)), dwUIChoice = 2, dwUnionChoice = 1, pFile = pFile };
                // Zero from WinVerifyTrust means verified, and every other code, errors included,
                // maps to false. Revocation checks and the state action stay at zero.
                return WinVerifyTrust(IntPtr.Zero, WINTRUST_ACTION_GENERIC_VERIFY_V2, ref data) == 0;
            }
            finally
            {
                Marshal.DestroyStructure(pFile, typeof(WINTRUST_FILE_INFO));
                Marshal.FreeHGlobal(pFile);
            }
        }

        private static readonly Guid WINTRUST_ACTION_GENERIC_VERIFY_V2 = new Guid("00AAC56B-CD44-11d0-8CC2-00C04FC295EE");

        [DllImport("wintrust.dll", CharSet = CharSet.Unicode)]
        private static extern int WinVerifyTrust(IntPtr hwnd, [MarshalAs(UnmanagedType.LPStruct)] Guid pgActionID, ref WINTRUST_DATA pWVTData);

        /// <summary>
        /// Sequential layout with Unicode strings must mirror the native structure field by field,
        /// and cbStruct carries its marshalled size. Reordering or dropping a field breaks the
        /// call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct WINTRUST_FILE_INFO
        {
            public uint cbStruct;
            public string pcwszFilePath;
            public IntPtr hFile;
            public IntPtr pgKnownSubject;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct WINTRUST_DATA
        {
            public uint cbStruct;
            public IntPtr pPolicyCallbackData;
            public IntPtr pSIPClientData;
            public uint dwUIChoice;
            public uint fdwRevocationChecks;
            public uint dwUnionChoice;
            public IntPtr pFile;
            public uint dwStateAction;
            public IntPtr hWVTStateData;
            public string pwszURLReference;
            public uint dwProvFlags;
            public uint dwUIContext;
        }
    }

    #endregion
    #region WindowsUpdateEntry
    /// <summary>
    /// Immutable pair of an update title and date, built from update history entries.
    /// </summary>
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

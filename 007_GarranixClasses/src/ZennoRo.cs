/*
 * Wraps the Windows Update Agent COM API to read and change automatic-update settings, list update
 * history and pending updates, and toggle a registered update service. Construction reads the
 * wuapi.dll version and may download and install a newer agent from the redist list parsed by
 * WURedist. It then creates the AutomaticUpdates object and enables its service. Other members
 * work through that object or through fresh UpdateSession and UpdateServiceManager instances, and
 * setters persist changes with Settings.Save. The enums mirror interop values and group policy
 * numbers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;

namespace Garranix.Classes
{
    using System.Diagnostics;

    using Microsoft.Win32;

    using WUApiLib;

    public class ZennoRo
    {
        /// <summary>
        /// Created once in the constructor after any agent upgrade; all settings members go through
        /// it.
        /// </summary>
        private readonly AutomaticUpdates _automaticUpdatesClass;

        /// <summary>
        /// Version of wuapi.dll, read again after an upgrade attempt;
        /// InstallRecentWindowsUpdateAgent compares against it.
        /// </summary>
        private readonly Version _wuapiVersion;

        public ZennoRo(bool forceRepair)
        {
            this._wuapiVersion = this.GetWUAPIVersion();
            // A wuapi.dll of 6.1.7600.256 has Major 6, which is below 7, so it triggers the
            // download. forceRepair reinstalls even a current agent.
            if (this._wuapiVersion.Major < 7 || forceRepair)
            {
                TheLog.WriteLine(
                    LogType.Missing, 
                    "Windows Update version '{0}' not supported, downloading update...", 
                    this._wuapiVersion);
                this.InstallRecentWindowsUpdateAgent(forceRepair);
            }

            // Read again so that Version reflects whatever the installer just put in place.
            this._wuapiVersion = this.GetWUAPIVersion();

            TheLog.WriteLine("Windows Update Agent v" + this.Version + " found.");

            // AutomaticUpdates is the agent's CoClass; the Interop assembly creates it with new
            this._automaticUpdatesClass = new AutomaticUpdates();

            // This runs on every construction, so creating a ZennoRo can change system state even
            // when no upgrade happens.
            if (!this._automaticUpdatesClass.ServiceEnabled)
            {
                TheLog.WriteLine("Enabling automatic update service");
                this._automaticUpdatesClass.EnableService();
            }
        }

        public Version Version
        {
            get
            {
                return this._wuapiVersion;
            }
        }

        // Get notification level
        public NotificationLevelEnum NotificationLevel
        {
            get
            {
                return this.GetNotificationLevel();
            }

            set
            {
                this.SetNotificationLevel(value);
            }
        }

        // Get installation day
        public ScheduledInstallationDayEnum ScheduledInstallationDay
        {
            get
            {
                return this.GetInstallationDay();
            }

            set
            {
                this.SetInstallationDay(value);
            }
        }

        /// <summary>
        /// Counts all history entries, including failed and uninstall operations, not only
        /// installs.
        /// </summary>
        public int InstalledUpdates
        {
            get
            {
                return this.GetInstalledUpdatesCount();
            }
        }

        // Get installation time
        public int ScheduledInstallationTime
        {
            get
            {
                return this._automaticUpdatesClass.Settings.ScheduledInstallationTime;
            }

            set
            {
                // This setter and the other setters call Settings.Save so that the change is
                // committed to the agent rather than left in the COM object.
                this._automaticUpdatesClass.Settings.ScheduledInstallationTime = value;
                this._automaticUpdatesClass.Settings.Save();
            }
        }

        public bool MicrosoftUpdates
        {
            get
            {
                return this.GetMicrosoftUpdates();
            }

            set
            {
                this.SetMicrosoftUpdates(value);
            }
        }

        #region Public Methods

        /// <summary> Pauses the WU service (WAS) for 8 h. </summary>
        public bool Pause()
        {
            TheLog.WriteLine("Disabling windows updates for 8 hours.");
            this._automaticUpdatesClass.Pause();
            return true;
        }

        /// <summary> Runs a detect of WU status. </summary>
        public bool DetectNow()
        {
            // Returns true once the call is accepted; the outcome of detection is not reported
            // here.
            this._automaticUpdatesClass.DetectNow();
            return true;
        }

        /// <summary> Resumes the WAS service. </summary>
        public bool Resume()
        {
            TheLog.WriteLine("Enabling windows updates.");
            this._automaticUpdatesClass.Resume();
            return true;
        }

        // Launch Windows Automatica Updates settings wizard
        public void ShowSettingsDialog()
        {
            this._automaticUpdatesClass.ShowSettingsDialog();
        }

        /// <summary>
        /// Gets main installation day
        /// </summary>
        /// <returns></returns>
        public ScheduledInstallationDayEnum GetInstallationDay()
        {
            // Relies on ScheduledInstallationDayEnum sharing the interop enum's numbers.
            return (ScheduledInstallationDayEnum)this._automaticUpdatesClass.Settings.ScheduledInstallationDay;
        }

        // Install latest version of WUAPI if needed
        public bool InstallRecentWindowsUpdateAgent(bool forceUpdate)
        {
            var w = new WebDownload(600000);
            // PROCESSOR_ARCHITECTURE decides which redist entries apply: AMD64 picks the x64
            // entries, and any other value picks the x86 ones.
            bool x64 = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE") == "AMD64";

            // The folder name uses the current second, 0 to 59, so a run at second 42 uses
            // zennoro42. A leftover folder of that name is deleted with its contents first.
            string tempFolder = Path.Combine(Path.GetTempPath(), string.Format("zennoro{0}", DateTime.Now.Second));

            if (Directory.Exists(tempFolder))
            {
                Directory.Delete(tempFolder, true);
            }

            Directory.CreateDirectory(tempFolder);

            string installCab = Path.Combine(tempFolder, "wuredist.cab");
            string installXml = Path.Combine(tempFolder, "wuredist.xml");

            TheLog.WriteLine("Retreiving update list");

            // The redist list is fetched from a fixed address into the temp folder, and the
            // existence check catches a download that left no file.
            w.DownloadFile("https://update.microsoft.com/redist/wuredist.cab", installCab);
            if (!File.Exists(installCab))
            {
                throw new FileNotFoundException(installCab + " not found!");
            }

            // Create CMD string
            try
            {
                TheLog.WriteLine("Unpacking update list");

                // Paths are quoted so temp folders with spaces still work, and expand writes the
                // cab's contents to the given XML file name. RunExecutable waits for expand to
                // exit, and the two-second pause follows before the XML is checked.
                string cmd = string.Format(CultureInfo.InvariantCulture, "\"{0}\" \"{1}\"", installCab, installXml);
                Tools.RunExecutable("expand", cmd);
                Thread.Sleep(2000);
            }
            catch (Exception ex)
            {
                // Any failure to start expand is rethrown with both paths in the message.
                throw new Exception(string.Format("Failed to unpack cab <{0}> to <{1}>: {2}", installCab, installXml, ex.Message));
            }

            if (!File.Exists(installXml))
            {
                throw new FileNotFoundException(installXml + " not found!");
            }

            var redist = WURedist.Load(installXml);
            if (redist == null)
            {
                throw new Exception("Failed to parse " + installXml);
            }

            // A list with no standalone section, or with no architectures, means nothing to
            // install and counts as success.
            if (redist.StandaloneRedist == null)
            {
                return true;
            }

            if (redist.StandaloneRedist.architecture == null)
            {
                return true;
            }

            Version lastVersion = new Version(0, 0);
            foreach (WUAArchitecture architecture in redist.StandaloneRedist.architecture)
            {
                // Entries for the other architecture, or without a URL or client version, are
                // skipped.
                if (architecture.name != (x64 ? "x64" : "x86") || string.IsNullOrEmpty(architecture.downloadUrl) || string.IsNullOrEmpty(architecture.clientVersion))
                {
                    continue;
                }

                // lastVersion ends up holding the last matching entry's version, which the final
                // check compares against.
                lastVersion = SafeParser.ToVersion(architecture.clientVersion, new Version(0, 0));
                // Compares against the version read in the constructor, which is not refreshed
                // inside the loop, so every matching newer entry is installed. forceUpdate
                // installs every matching entry regardless of version.
                if (this._wuapiVersion < lastVersion || forceUpdate)
                {
                    TheLog.WriteLine("Downloading update {0}", architecture.downloadUrl);
                    string fileName = Path.Combine(tempFolder, Path.GetFileName(architecture.downloadUrl));
                    w.DownloadFile(architecture.downloadUrl, fileName);
                    // The download runs only if WinVerifyTrust accepts its signature; otherwise
                    // the whole method throws.
                    if (!Tools.IsSignatureTrusted(fileName))
                    {
                        throw new Exception(fileName + " has no trusted signature, not installed");
                    }

                    TheLog.WriteLine("Installing update");
                    Tools.RunExecutable(fileName, "/quiet /norestart");
                }
            }

            // Example: an x64 entry lists 7.6.7600.320 and the installer brings wuapi.dll to that
            // version, so the result is true. If no entry matched, lastVersion stays 0.0 and the
            // result is also true.
            Version newWUVersion = this.GetWUAPIVersion();

            return newWUVersion >= lastVersion;
        }

        /// <summary>
        /// Get wuapi.dll version
        /// </summary>
        /// <returns></returns>
        private Version GetWUAPIVersion()
        {
            // Uses the native system folder so that a 32-bit process reads the real 64-bit DLL.
            string wuapiDLL = Path.Combine(Tools.Get64bitSystem32Folder(), "wuapi.dll");
            
            try
            {
                if (!File.Exists(wuapiDLL))
                {
                    // A missing DLL reports 1.0, which is below 7, so the constructor attempts an
                    // install.
                    return new Version(1, 0);
                }

                return SafeParser.ToVersion(FileVersionInfo.GetVersionInfo(wuapiDLL), new Version(1, 0));
            }
            catch (FileNotFoundException)
            {
                // A FileNotFoundException raised while reading version info gives 0.0.
                return new Version();
            }
        }

        #endregion

        #region Implementation

        private void SetNotificationLevel(NotificationLevelEnum notificationLevel)
        {
            // The cast relies on NotificationLevelEnum using the interop numbers.
            this._automaticUpdatesClass.Settings.NotificationLevel = (AutomaticUpdatesNotificationLevel)notificationLevel;
            this._automaticUpdatesClass.Settings.Save();
        }

        private NotificationLevelEnum GetNotificationLevel()
        {
            return (NotificationLevelEnum)this._automaticUpdatesClass.Settings.NotificationLevel;
        }

        private void SetInstallationDay(ScheduledInstallationDayEnum value)
        {
            this._automaticUpdatesClass.Settings.ScheduledInstallationDay = (AutomaticUpdatesScheduledInstallationDay)value;
            this._automaticUpdatesClass.Settings.Save();
        }

        /// <summary> Get the count of known updates.</summary>
        public int GetInstalledUpdatesCount()
        {
            var session = new UpdateSession();
            var updateSearcher = session.CreateUpdateSearcher();
            // Counts history entries of any operation and any result.
            return updateSearcher.GetTotalHistoryCount();
        }

        /// <summary> Get a list of installed updates </summary>
        public IEnumerable<WindowsUpdateEntry> GetInstalledUpdates()
        {
            var list = new List<WindowsUpdateEntry>();

            var session = new UpdateSession();
            var updateSearcher = session.CreateUpdateSearcher();
            int historyCount = updateSearcher.GetTotalHistoryCount();
            if (historyCount > 0)
            {
                // Querying from index 0 for the full count returns the whole history in one call.
                // With zero entries the query is skipped and the list is empty.
                IUpdateHistoryEntryCollection historyEntries = updateSearcher.QueryHistory(0, historyCount);

                foreach (IUpdateHistoryEntry entry in historyEntries)
                {
                    list.Add(new WindowsUpdateEntry(entry.Title, entry.Date));
                }
            }

            return list;
        }

        /// <summary> Get the last installed update. </summary>
        public WindowsUpdateEntry GetLastSuccessfullUpdate()
        {
            var session = new UpdateSession();
            var updateSearcher = session.CreateUpdateSearcher();
            int historyCount = updateSearcher.GetTotalHistoryCount();
            if (historyCount > 0)
            {
                IUpdateHistoryEntryCollection historyEntries = updateSearcher.QueryHistory(0, historyCount);
                IUpdateHistoryEntry lastEntry = null;
                foreach (IUpdateHistoryEntry entry in historyEntries)
                {
                    // Only successful installations count; failed entries and other operations
                    // such as uninstalls are skipped.
                    if (entry.Operation != UpdateOperation.uoInstallation || entry.ResultCode != OperationResultCode.orcSucceeded)
                    {
                        continue;
                    }

                    // The first qualifying entry seeds the maximum, and later ones replace it only
                    // when strictly newer, so on a date tie the earlier-listed entry wins.
                    if (lastEntry == null)
                    {
                        lastEntry = entry;
                    }

                    if (lastEntry.Date < entry.Date)
                    {
                        lastEntry = entry;
                    }
                }

                if (lastEntry != null)
                {
                    return new WindowsUpdateEntry(lastEntry.Title, lastEntry.Date);
                }
            }

            // Null when history is empty or holds no successful installation.
            return null;
        }

        /// <summary> Adds or disables the Microsoft Update service.</summary>
        private void SetMicrosoftUpdates(bool enabled)
        {
            // http://msdn.microsoft.com/en-us/library/bb530178(v=VS.80).aspx
            var serviceManager = new UpdateServiceManager();
            if (enabled)
            {
                // The same service ID literal appears here, in RemoveService and in
                // GetMicrosoftUpdates, and all three must match.
                serviceManager.AddService2("7971f918-a847-4430-9279-4a52d1efe18d", 7, string.Empty);
            }
            else
            {
                serviceManager.RemoveService("7971f918-a847-4430-9279-4a52d1efe18d");
            }

            // Reads the registered services back and throws when the requested state did not take
            // effect.
            bool servicesEnabled = this.GetMicrosoftUpdates();
            if (servicesEnabled && !enabled)
            {
                throw new Exception(@"Failed to disable Microsoft Updates");
            }

            if (!servicesEnabled && enabled)
            {
                throw new Exception(@"Failed to enable Microsoft Updates");
            }
        }

        /// <summary> Gets if the Microsoft Update service is enabled. </summary>
        private bool GetMicrosoftUpdates()
        {
            TheLog.WriteLine(LogType.Debug, "Scanning WU Services");
            var us = new UpdateServiceManager();
            bool enabled = false;
            // Logs every registered service for debugging and reports true if any has the ID.
            // Matching is exact string equality, so case matters.
            foreach (IUpdateService service in us.Services)
            {
                TheLog.WriteLine(LogType.Debug, "Name: {0}", service.Name);
                TheLog.WriteLine(LogType.Debug, "Id: {0}", service.ServiceID);
                TheLog.WriteLine(LogType.Debug, "IssueDate: {0}", service.IssueDate);
                if (service.ServiceID == "7971f918-a847-4430-9279-4a52d1efe18d")
                {
                    enabled = true;
                }

                TheLog.WriteLine(LogType.Debug, "-------------");
            }

            return enabled;
        }

        public List<string> GetAvailableUpdates()
        {
            IUpdateSession session = new UpdateSession();
            IUpdateSearcher updateSearcher = session.CreateUpdateSearcher();
            // The criteria select software updates that are not yet installed, and only their
            // titles are returned.
            ISearchResult searchResult = updateSearcher.Search("IsInstalled=0 and Type='Software'");

            var updateList = new List<string>();
            foreach (IUpdate update in searchResult.Updates)
            {
                updateList.Add(update.Title);
            }

            return updateList;
        }

        public bool IsWSUSEnabled()
        {
            // The 64-bit registry view makes a 32-bit process read the real policy key instead of
            // the redirected one.
            RegistryKey localmachine = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            using (RegistryKey auKey = localmachine.OpenSubKey(@"Software\Policies\Microsoft\Windows\WindowsUpdate\AU"))
            {
                if (auKey == null)
                {
                    return false;
                }

                // A missing UseWUServer value defaults to 0, meaning not enabled. A value stored
                // as another type makes the int cast throw.
                var useWUServer = (int)auKey.GetValue("UseWUServer", 0);
                return useWUServer == 1;
            }
        }

        #endregion
    }

    // This is an interop enum, no changes possible
    #region Enums

    public enum ScheduledInstallationDayEnum
    {
        /// <summary>
        /// Cast directly to and from AutomaticUpdatesScheduledInstallationDay, so each number has
        /// to match the interop value.
        /// </summary>
        EveryDay = 0, 

        EverySunday = 1, 

        EveryMonday = 2, 

        EveryTuesday = 3, 

        EveryWednesday = 4, 

        EveryThursday = 5, 

        EveryFriday = 6, 

        EverySaturday = 7
    }

    public enum NotificationLevelEnum
    {
        /// <summary>
        /// Cast directly to and from AutomaticUpdatesNotificationLevel in the notification level
        /// members.
        /// </summary>
        NotConfigured = 0, 

        Disabled = 1, 

        NotifyBeforeDownload = 2, 

        NotifyBeforeInstallation = 3, 

        ScheduledInstallation = 4
    }

    public enum AUOptionsEnum
    {
        /// <summary>
        /// Written as the AUOptions policy DWORD by ZennoRoGP.SetAUOptions and read back by
        /// GetAUOptions.
        /// </summary>
        NotifyBeforeDownload = 2, 

        AutomaticallyDownload = 3, 

        AutomaticallyDownloadAndSchedule = 4, 

        AllowEnduserConfiguration = 5
    }

    public enum ScheduledInstallDay
    {
        /// <summary>
        /// Written and read as the ScheduledInstallDay policy DWORD by ZennoRoGP.
        /// </summary>
        EveryDay = 0, 

        Sunday = 1, 

        Monday = 2, 

        Tuesday = 3, 

        Wednesday = 4, 

        Thursday = 5, 

        Friday = 6, 

        Saturday = 7
    }

    #endregion
}

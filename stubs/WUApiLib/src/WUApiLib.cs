// Stands in for WUApiLib, the interop assembly of the Windows Update agent's type library (wuapi.dll), which only
// Windows has. It holds the types and members that 007_GarranixClasses (ZennoRo) uses, and plays the agent:
// - the Automatic Updates settings persist where the agent keeps them, in HKLM (under Mono: MONO_REGISTRY_PATH),
//   SOFTWARE\Microsoft\Windows\CurrentVersion\WindowsUpdate\Auto Update (AUOptions, ScheduledInstallDay,
//   ScheduledInstallTime); the Automatic Updates service is SYSTEM\CurrentControlSet\Services\wuauserv (Start);
// - the registered update services are subkeys of ...\WindowsUpdate\Services (beside the built-in Windows Update);
// - the installed-update history and the pending updates come from the data file that WUAPILIB_DATA names, one
//   update a line: installed|2024-05-14T10:00:00|Title or pending||Title ('#' starts a comment); failed|... and
//   uninstalled|... are history entries of a failed install and of an uninstall.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace WUApiLib
{
    /// <summary>
    /// The update-search calls (history count, history query, search) and DetectNow read the
    /// WUAPILIB_DATA file afresh each time, so edits to that file show at the next call without a
    /// new session; the Automatic Updates settings, the service start type, pausing and the
    /// registered update services are read from and written to the registry at each call, apart
    /// from the settings object, which reads once.
    /// </summary>
    public enum AutomaticUpdatesNotificationLevel
    {
        aunlNotConfigured = 0,
        aunlDisabled = 1,
        aunlNotifyBeforeDownload = 2,
        aunlNotifyBeforeInstallation = 3,
        aunlScheduledInstallation = 4,
    }

    public enum AutomaticUpdatesScheduledInstallationDay
    {
        ausidEveryDay = 0,
        ausidEverySunday = 1,
        ausidEveryMonday = 2,
        ausidEveryTuesday = 3,
        ausidEveryWednesday = 4,
        ausidEveryThursday = 5,
        ausidEveryFriday = 6,
        ausidEverySaturday = 7,
    }

    public interface IAutomaticUpdatesSettings
    {
        AutomaticUpdatesNotificationLevel NotificationLevel { get; set; }
        AutomaticUpdatesScheduledInstallationDay ScheduledInstallationDay { get; set; }
        int ScheduledInstallationTime { get; set; }
        void Save();
    }

    public enum OperationResultCode
    {
        orcNotStarted = 0,
        orcInProgress = 1,
        orcSucceeded = 2,
        orcSucceededWithErrors = 3,
        orcFailed = 4,
        orcAborted = 5,
    }

    public enum UpdateOperation
    {
        uoInstallation = 1,
        uoUninstallation = 2,
    }

    public interface IUpdateHistoryEntry
    {
        string Title { get; }
        DateTime Date { get; }
        UpdateOperation Operation { get; }
        OperationResultCode ResultCode { get; }
    }

    /// <summary>
    /// This interface gives only enumeration; the agent's IUpdateHistoryEntryCollection also has
    /// Count and an indexed Item, which are absent here.
    /// </summary>
    public interface IUpdateHistoryEntryCollection : IEnumerable
    {
    }

    public interface IUpdate
    {
        string Title { get; }
    }

    public interface ISearchResult
    {
        UpdateCollection Updates { get; }
    }

    public interface IUpdateSearcher
    {
        int GetTotalHistoryCount();
        IUpdateHistoryEntryCollection QueryHistory(int startIndex, int count);
        ISearchResult Search(string criteria);
    }

    public interface IUpdateSession
    {
        IUpdateSearcher CreateUpdateSearcher();
    }

    public interface IUpdateService
    {
        string Name { get; }
        string ServiceID { get; }
        DateTime IssueDate { get; }
    }

    public class UpdateCollection : List<IUpdate>
    {
    }

    public class UpdateServiceCollection : List<IUpdateService>
    {
    }

    /// <summary>The agent's Automatic Updates object.</summary>
    public class AutomaticUpdates
    {
        internal const string WindowsUpdateKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\WindowsUpdate";
        internal const string AutoUpdateKey = WindowsUpdateKey + @"\Auto Update";
        const string ServiceKey = @"SYSTEM\CurrentControlSet\Services\wuauserv";

        AutomaticUpdatesSettings _settings;

        /// <summary>The Automatic Updates service is installed and not disabled (start type 4).</summary>
        public bool ServiceEnabled
        {
            get
            {
                using (var key = Registry.LocalMachine.OpenSubKey(ServiceKey))
                    return key != null && Convert.ToInt32(key.GetValue("Start", 4)) != 4;
            }
        }

        /// <summary>Installs the service with automatic start, or turns a disabled one back to automatic.</summary>
        public void EnableService()
        {
            using (var key = Registry.LocalMachine.CreateSubKey(ServiceKey))
            {
                if (Convert.ToInt32(key.GetValue("Start", 4)) == 4)
                    key.SetValue("Start", 2, RegistryValueKind.DWord);
            }
        }

        /// <summary>The agent pauses for eight hours at most.</summary>
        public void Pause()
        {
            using (var key = Registry.LocalMachine.CreateSubKey(AutoUpdateKey))
                key.SetValue("PausedUntil", DateTime.UtcNow.AddHours(8).ToString("s", CultureInfo.InvariantCulture));
        }

        public void Resume()
        {
            using (var key = Registry.LocalMachine.CreateSubKey(AutoUpdateKey))
                key.DeleteValue("PausedUntil", false);
        }

        /// <summary>Detection runs against the data file; its time is recorded where Windows records it.</summary>
        public void DetectNow()
        {
            UpdateSearcher.ReadUpdates();
            using (var key = Registry.LocalMachine.CreateSubKey(AutoUpdateKey + @"\Results\Detect"))
                key.SetValue("LastSuccessTime", DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
        }

        /// <summary>The settings dialog is a Windows control panel, which is not here.</summary>
        public void ShowSettingsDialog()
        {
            throw new PlatformNotSupportedException("The Automatic Updates settings dialog needs Windows");
        }

        /// <summary>One settings object per agent object, read from the registry when first asked for.</summary>
        public IAutomaticUpdatesSettings Settings
        {
            get { return _settings ?? (_settings = new AutomaticUpdatesSettings()); }
        }

        class AutomaticUpdatesSettings : IAutomaticUpdatesSettings
        {
            public AutomaticUpdatesNotificationLevel NotificationLevel { get; set; }
            public AutomaticUpdatesScheduledInstallationDay ScheduledInstallationDay { get; set; }
            public int ScheduledInstallationTime { get; set; }

            public AutomaticUpdatesSettings()
            {
                using (var key = Registry.LocalMachine.OpenSubKey(AutoUpdateKey))
                {
                    // An absent AUOptions is "not configured"; the agent's default install time is 3 o'clock.
                    NotificationLevel = (AutomaticUpdatesNotificationLevel)Convert.ToInt32(key?.GetValue("AUOptions", 0) ?? 0);
                    ScheduledInstallationDay = (AutomaticUpdatesScheduledInstallationDay)Convert.ToInt32(key?.GetValue("ScheduledInstallDay", 0) ?? 0);
                    ScheduledInstallationTime = Convert.ToInt32(key?.GetValue("ScheduledInstallTime", 3) ?? 3);
                }
            }

            public void Save()
            {
                if (!Enum.IsDefined(typeof(AutomaticUpdatesNotificationLevel), NotificationLevel)
                    || !Enum.IsDefined(typeof(AutomaticUpdatesScheduledInstallationDay), ScheduledInstallationDay)
                    || ScheduledInstallationTime < 0 || ScheduledInstallationTime > 23)
                    throw new ArgumentException("Automatic Updates setting out of range");

                using (var key = Registry.LocalMachine.CreateSubKey(AutoUpdateKey))
                {
                    if (NotificationLevel == AutomaticUpdatesNotificationLevel.aunlNotConfigured)
                        key.DeleteValue("AUOptions", false);
                    else
                        key.SetValue("AUOptions", (int)NotificationLevel, RegistryValueKind.DWord);
                    key.SetValue("ScheduledInstallDay", (int)ScheduledInstallationDay, RegistryValueKind.DWord);
                    key.SetValue("ScheduledInstallTime", ScheduledInstallationTime, RegistryValueKind.DWord);
                }
            }
        }
    }

    public class UpdateSession : IUpdateSession
    {
        public IUpdateSearcher CreateUpdateSearcher()
        {
            return new UpdateSearcher();
        }
    }

    class UpdateSearcher : IUpdateSearcher
    {
        class Update : IUpdate, IUpdateHistoryEntry
        {
            public string State;
            public bool IsInstalled => State == "installed";
            public string Title { get; set; }
            public DateTime Date { get; set; }
            public UpdateOperation Operation => State == "uninstalled" ? UpdateOperation.uoUninstallation : UpdateOperation.uoInstallation;
            public OperationResultCode ResultCode => State == "failed" ? OperationResultCode.orcFailed : OperationResultCode.orcSucceeded;
        }

        class HistoryEntries : List<IUpdateHistoryEntry>, IUpdateHistoryEntryCollection
        {
        }

        class SearchResult : ISearchResult
        {
            public UpdateCollection Updates { get; set; }
        }

        /// <summary>The updates of the data file; no file named means an agent that knows of none.</summary>
        internal static List<IUpdate> ReadUpdates()
        {
            var updates = new List<IUpdate>();
            string file = Environment.GetEnvironmentVariable("WUAPILIB_DATA");
            if (string.IsNullOrEmpty(file))
                return updates;

            foreach (string line in File.ReadAllLines(file))
            {
                if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#"))
                    continue;
                string[] parts = line.Split(new[] { '|' }, 3);
                if (parts.Length != 3 || !new[] { "installed", "pending", "failed", "uninstalled" }.Contains(parts[0]))
                    throw new InvalidDataException("Bad update line in " + file + ": " + line);
                updates.Add(new Update
                {
                    State = parts[0],
                    Date = parts[1].Length == 0 ? DateTime.MinValue : DateTime.Parse(parts[1], CultureInfo.InvariantCulture),
                    Title = parts[2].Trim(),
                });
            }
            return updates;
        }

        static IEnumerable<Update> History()
        {
            // The agent lists its history newest first.
            return ReadUpdates().Cast<Update>().Where(u => u.State != "pending").OrderByDescending(u => u.Date);
        }

        public int GetTotalHistoryCount()
        {
            return History().Count();
        }

        public IUpdateHistoryEntryCollection QueryHistory(int startIndex, int count)
        {
            var result = new HistoryEntries();
            result.AddRange(History().Skip(startIndex).Take(count));
            return result;
        }

        /// <summary>Understands the criteria terms IsInstalled=0|1 and Type='Software', joined by "and".</summary>
        public ISearchResult Search(string criteria)
        {
            IEnumerable<Update> updates = ReadUpdates().Cast<Update>();
            foreach (string term in criteria.Split(new[] { " and " }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] nameValue = term.Split('=');
                string name = nameValue[0].Trim();
                string value = nameValue.Length == 2 ? nameValue[1].Trim().Trim('\'') : null;
                if (name == "IsInstalled" && (value == "0" || value == "1"))
                    updates = updates.Where(u => u.IsInstalled == (value == "1"));
                else if (name == "Type" && value != null)
                    updates = updates.Where(u => value == "Software"); // every update of the data file is software
                else
                    throw new COMException("WU_E_INVALID_CRITERIA: " + term, unchecked((int)0x80240032));
            }
            var result = new UpdateCollection();
            result.AddRange(updates);
            return new SearchResult { Updates = result };
        }
    }

    /// <summary>The update services registered with the agent.</summary>
    public class UpdateServiceManager
    {
        const string ServicesKey = AutomaticUpdates.WindowsUpdateKey + @"\Services";
        const string WindowsUpdateId = "9482f4b4-e343-43b6-b170-9a65bc822c77";

        // The services the agent can register online (the others need an authorization cab).
        static readonly Dictionary<string, string> KnownServices = new Dictionary<string, string>
        {
            { "7971f918-a847-4430-9279-4a52d1efe18d", "Microsoft Update" },
            { "3da21691-e39d-4da6-8a4b-b43877bcb1b7", "Windows Server Update Service" },
        };

        class Service : IUpdateService
        {
            public string Name { get; set; }
            public string ServiceID { get; set; }
            public DateTime IssueDate { get; set; }
        }

        /// <summary>
        /// The flags and authorizationCabPath arguments are ignored, whereas the agent's
        /// AddService2 uses the flags to choose how the service is registered and uses the cab for
        /// registration that is not done online.
        /// </summary>
        public void AddService2(string serviceID, int flags, string authorizationCabPath)
        {
            string name;
            if (!KnownServices.TryGetValue(serviceID.ToLowerInvariant(), out name))
                throw new COMException("WU_E_DS_UNKNOWNSERVICE: " + serviceID, unchecked((int)0x80248014));
            using (var key = Registry.LocalMachine.CreateSubKey(ServicesKey + "\\" + serviceID.ToLowerInvariant()))
            {
                key.SetValue("Name", name);
                key.SetValue("IssueDate", DateTime.UtcNow.ToString("s", CultureInfo.InvariantCulture));
            }
        }

        public void RemoveService(string serviceID)
        {
            using (var key = Registry.LocalMachine.OpenSubKey(ServicesKey, true))
            {
                if (key == null || !key.GetSubKeyNames().Contains(serviceID, StringComparer.OrdinalIgnoreCase))
                    throw new COMException("WU_E_DS_UNKNOWNSERVICE: " + serviceID, unchecked((int)0x80248014));
                key.DeleteSubKeyTree(serviceID.ToLowerInvariant());
            }
        }

        public UpdateServiceCollection Services
        {
            get
            {
                var services = new UpdateServiceCollection { new Service { Name = "Windows Update", ServiceID = WindowsUpdateId, IssueDate = DateTime.MinValue } };
                using (var key = Registry.LocalMachine.OpenSubKey(ServicesKey))
                {
                    foreach (string id in key?.GetSubKeyNames() ?? new string[0])
                        using (var service = key.OpenSubKey(id))
                            services.Add(new Service
                            {
                                Name = (string)service.GetValue("Name"),
                                ServiceID = id.ToLowerInvariant(),
                                IssueDate = DateTime.Parse((string)service.GetValue("IssueDate"), CultureInfo.InvariantCulture),
                            });
                }
                return services;
            }
        }
    }
}

using System.Collections.Generic;
using System;
using System.IO;
using Microsoft.Win32;
using System.Linq;

namespace Garranix.Classes
{
    /// <summary>
    /// Snapshot of one installed SQL Server instance, read from the 64-bit view of HKLM at
    /// construction.
    /// </summary>
    public class RSDSQLServerInstance
    {
        /// <summary>
        /// Instance name.
        /// </summary>
        public readonly string Instance;

        /// <summary>
        /// Get an instances version.
        /// </summary>
        public readonly Version SQLVersion = new Version (0,0,0,0);

        /// <summary>
        /// Get the names of each installed instance keyed by its type
        /// </summary>
        public readonly Dictionary<InstanceType, string> InternalNames;

        /// <summary>
        /// Full path to database backup directory.
        /// </summary>
        public string BackupDirectory;

        /// <summary>
        /// The default location of the SQL database files.
        /// </summary>
        public string DefaultData;

        /// <summary>
        /// The default location of the SQL transaction log files.
        /// </summary>
        public string DefaultLog;

        /// <summary>
        /// The default SQL data file root.
        /// </summary>
        public string SQLDataRoot;

        private RSDSQLServerInstance(string sInstance)
        {
            if (sInstance == null)
                throw new ArgumentNullException ("sInstance");

            Instance = sInstance;
            // Must run before the version lookup, which indexes InternalNames by type.
            InternalNames = GetInternalInstanceNames (sInstance);
            // Throws when the CurrentVersion key is missing, so every SQL instance listed as installed
            // needs it.
            if (InternalNames.ContainsKey(InstanceType.SQL))
                SQLVersion = GetInstanceVersion(InstanceType.SQL);
            GatherSQLInstanceInfo();
        }

        private Version GetInstanceVersion(InstanceType type)
        {
            var hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            var registryPath = string.Empty;
            // Throws KeyNotFoundException if the instance has no SQL entry.
            var serverName = InternalNames[type];

            // The default instance keeps its settings under the older MSSQLServer key instead of
            // the per-instance path.
            if (serverName.Equals("MSSQLSERVER"))
                registryPath = "SOFTWARE\\Microsoft\\MSSQLServer\\MSSQLServer\\CurrentVersion";
            else
                registryPath = string.Format("SOFTWARE\\Microsoft\\Microsoft SQL Server\\{0}\\MSSQLServer\\CurrentVersion", serverName);

            return new Version((string)GetRegistryValue (hklm, registryPath, "CurrentVersion" , true));
        }

        private static Dictionary<InstanceType, string> GetInternalInstanceNames(string sInstance)
        {
            var hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            var hInstances = new Dictionary<InstanceType, string> ();

            using (var keyInstanceNames = hklm.OpenSubKey("SOFTWARE\\Microsoft\\Microsoft SQL Server\\Instance Names"))
            {
                if (keyInstanceNames != null)
                {
                    foreach (var instanceType in keyInstanceNames.GetSubKeyNames ())
                    {
                        // Subkey names such as SQL or RS name InstanceType members in any case (the
                        // registry may list them in lower case); an unknown name makes Enum.Parse throw.
                        var type = (InstanceType)Enum.Parse (typeof(InstanceType), instanceType, true);
                        var knownInstances = keyInstanceNames.OpenSubKey (instanceType);

                        try
                        {
                            if (knownInstances == null)
                                throw new Exception (String.Format ("Unable to open instance key: {0}", instanceType));

                            // Maps the public instance name to the internal name used in registry
                            // paths.
                            var fullName = knownInstances.GetValue (sInstance) as string;

                            if (fullName != null)
                                hInstances.Add (type, fullName);
                        }
                        finally 
                        {
                            if (knownInstances != null)
                                knownInstances.Dispose ();
                        }
                    }
                }
            }

            // if error retrieving instance name from registry assume the instance is SQL
            if (!hInstances.Any())
                hInstances.Add(InstanceType.SQL, sInstance);

            return hInstances;
        }

        private void GatherSQLInstanceInfo()
        {
            // all following points on SQL only
            if (!InternalNames.ContainsKey(InstanceType.SQL))
                return;

            string registryPath;
            string registrySetupPath;

            if (InternalNames[InstanceType.SQL] == "MSSQLSERVER")
            {
                registryPath      = "SOFTWARE\\Microsoft\\MSSQLServer\\MSSQLServer";
                registrySetupPath = "SOFTWARE\\Microsoft\\MSSQLServer\\Setup";
            } 
            else
            {
                registryPath      = string.Format("SOFTWARE\\Microsoft\\Microsoft SQL Server\\{0}\\MSSQLServer", 
                                        InternalNames[InstanceType.SQL]);

                registrySetupPath = string.Format("SOFTWARE\\Microsoft\\Microsoft SQL Server\\{0}\\Setup", 
                                        InternalNames[InstanceType.SQL]);
            }

            // sometimes these values can be changed manually
            var hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            SQLDataRoot    = (GetRegistryValue(hklm, registrySetupPath, "SQLDataRoot", false) as string ?? "");
            // When DefaultData is not set, it falls back to the Data folder under SQLDataRoot.
            DefaultData    = (GetRegistryValue(hklm, registryPath, "DefaultData", false) as string)    ?? Path.Combine(SQLDataRoot, "Data");
            // The log default uses the same Data folder as data files.
            DefaultLog     = (GetRegistryValue(hklm, registryPath, "DefaultLog", false) as string)     ?? Path.Combine(SQLDataRoot, "Data");
            // Stays null when not set in the registry.
            BackupDirectory=  GetRegistryValue(hklm, registryPath, "BackupDirectory", false) as string;
        }

        /// <summary>
        /// Get the install path for icommence or SQL server
        /// </summary>
        public string GetPath(InstanceType type)
        {
            if (!InternalNames.ContainsKey(type))
                return null;

            var instance = InternalNames[type];

            // The default instance returns its data root rather than SQLPath.
            if (instance == "MSSQLSERVER")
                return SQLDataRoot;

            var hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            return GetRegistryValue(hklm, String.Format("SOFTWARE\\Microsoft\\Microsoft SQL Server\\{0}\\Setup", InternalNames[type]), "SQLPath", false) as string;
        }

        /// <summary>
        /// Returns the instance for the specified name.
        /// </summary>
        /// <param name="sInstanceName">Instance name.</param>
        /// <returns>Instance reference.</returns>
        public static RSDSQLServerInstance GetInstance(string sInstanceName)
        {
            // Builds every installed instance to find one, so a registry error in any instance
            // fails the lookup.
            var result = GetInstances().FirstOrDefault(i => i.Instance.Equals(sInstanceName, StringComparison.InvariantCultureIgnoreCase));

            if (result == null)
                throw new Exception("Instance not found: " + sInstanceName);

            return result;
        }

        /// <summary>
        /// Get all SQL instances that are visible to the given application.
        /// </summary>
        public static IEnumerable<RSDSQLServerInstance> GetInstances()
        {
            var hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            // InstalledInstances is a multi-string value; when absent, no instances are returned.
            var instances = new List<string>(GetRegistryValue(hklm, 
                                "SOFTWARE\\Microsoft\\Microsoft SQL Server", 
                                "InstalledInstances", false) as string[] ?? new string[] { });

            return (instances.Select(instance => new RSDSQLServerInstance(instance))).ToList();
        }

        /// <summary>
        /// Returns the value of the specified registry value.
        /// </summary>
        /// <param name="rootKey">Expected parent key of the key to be looked up</param>
        /// <param name="sKey">Registry key containing path to the directory.</param>
        /// <param name="sName">Value name of the registry key.</param>
        /// <param name="bThrow">If true then an error will be thrown if the key is missing.</param>
        /// <returns>Directory path or null if not found.</returns>
        private static object GetRegistryValue(RegistryKey rootKey, string sKey, string sName, bool bThrow)
        {
            using (var phKey = rootKey.OpenSubKey(sKey))
            {
                // Only a missing key is handled; a missing value inside an existing key returns
                // null even when bThrow is true.
                if (phKey == null)
                {
                    if (bThrow)
                        throw new Exception( string.Format("Registry value not found: {0}\\{1}",  sKey, sName));

                    return null;
                }

                return phKey.GetValue(sName);
            }
        }
    }
}

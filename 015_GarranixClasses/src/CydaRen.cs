/*
 * Grants the built-in Users group Allow access to a directory, a file or a key under
 * HKEY_LOCAL_MACHINE, and sets whether that object inherits rules from its parent. Each public
 * overload, whether it takes an AccessRights value, a native rights value or a TargetRight, passes
 * its arguments to one worker per object kind. Each worker reads the current security descriptor
 * and asks its NeedsChange helper whether a matching rule is missing. It also compares the
 * inheritance state, and writes only when one of the two differs. Writing happens in two saves:
 * the inheritance protection first, then a re-read and the Users rule.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using Microsoft.Win32;

namespace Garranix.Classes
{
    public static class CydaRen
    {
        /// <summary>
        /// Lists explicit and inherited rules with identities translated to account names, one
        /// tab-separated line per rule: identity, Allow or Deny, rights, and "Inherited" or an
        /// empty column.
        /// </summary>
        private static void LogRegistrySecurity(RegistrySecurity security, string sTitle = "Current registry access rules:")
        {
            TheLog.WriteLine(sTitle);
            foreach (RegistryAccessRule rule in security.GetAccessRules(true,true, typeof(NTAccount)))
            {
                TheLog.WriteLine("\t[{0}]\t{1}\t{2}\t{3}", rule.IdentityReference, rule.AccessControlType, rule.RegistryRights, rule.IsInherited ? "Inherited" : "");
            }
        }

        /// <summary>
        /// Same listing as LogRegistrySecurity, applied to the rules of a file.
        /// </summary>
        private static void LogFileSecurity(FileSecurity security, string sTitle = "File access rules:")
        {
            TheLog.WriteLine(sTitle);
            foreach (FileSystemAccessRule rule in security.GetAccessRules(true, true, typeof(NTAccount)))
            {
                TheLog.WriteLine("\t[{0}]\t{1}\t{2}\t{3}",rule.IdentityReference, rule.AccessControlType, rule.FileSystemRights,rule.IsInherited ? "Inherited" : "");
            }
        }

        /// <summary>
        /// Same listing as LogRegistrySecurity, applied to the rules of a directory.
        /// </summary>
        private static void LogDirectorySecurity(DirectorySecurity security, string sTitle = "Current directory access rules:")
        {
            TheLog.WriteLine(sTitle);
            foreach (FileSystemAccessRule rule in security.GetAccessRules(true, true,typeof(NTAccount)))
            {
                TheLog.WriteLine("\t[{0}]\t{1}\t{2}\t{3}", rule.IdentityReference, rule.AccessControlType, rule.FileSystemRights, rule.IsInherited ? "Inherited" : "");
            }
        }

        /// <summary>
        /// Maps the two-value AccessRights onto registry rights. FullControl stays FullControl,
        /// while Read and any undefined enum value fall through to the read-only ExecuteKey.
        /// </summary>
        private static RegistryRights ToRegistryRights(AccessRights rights)
        {
            switch (rights)
            {
                case AccessRights.FullControl:
                    return RegistryRights.FullControl;
                case AccessRights.Read:
                default:
                    return RegistryRights.ExecuteKey;
            }
        }

        /// <summary>
        /// Same mapping for files and directories: FullControl stays FullControl, and Read or any
        /// other value becomes ReadAndExecute.
        /// </summary>
        private static FileSystemRights ToFileSystemRights(AccessRights rights)
        {
            switch (rights)
            {
                case AccessRights.FullControl:
                    return FileSystemRights.FullControl;
                case AccessRights.Read:
                default:
                    return FileSystemRights.ReadAndExecute;
            }
        }

        /// <summary>
        /// Returns true unless some rule, explicit or inherited, matches the wanted one on
        /// identity, Allow/Deny type and rights. Rules are read as SecurityIdentifier so they can
        /// compare equal to the Users SID built by the caller. Rights must be equal, not merely
        /// covering, so an existing FullControl rule does not satisfy a request for ReadAndExecute.
        /// Inheritance flags are not compared.
        /// </summary>
        private static bool DirectorySecrityNeedsChange(DirectorySecurity security, FileSystemAccessRule rule)
        {
            bool bChange = true;
            foreach (FileSystemAccessRule acr in security.GetAccessRules(true, true, typeof(SecurityIdentifier)))
            {
                if (acr.IdentityReference.Equals(rule.IdentityReference) &&
                    acr.AccessControlType == rule.AccessControlType &&
                    acr.FileSystemRights == rule.FileSystemRights)
                {
                    bChange = false;
                    break;
                }
            }

            return bChange;
        }

        /// <summary>
        /// Same test as DirectorySecrityNeedsChange, applied to a file's rules.
        /// </summary>
        private static bool FileSecurityNeedsChange(FileSecurity security, FileSystemAccessRule rule)
        {
            bool bChange = true;
            foreach (FileSystemAccessRule acr in security.GetAccessRules(true, true, typeof(SecurityIdentifier)))
            {
                if (acr.IdentityReference.Equals(rule.IdentityReference) &&
                    acr.AccessControlType == rule.AccessControlType &&
                    acr.FileSystemRights == rule.FileSystemRights)
                {
                    bChange = false;
                    break;
                }
            }

            return bChange;
        }

        /// <summary>
        /// Like the file and directory checks, but a match must also agree on inheritance and
        /// propagation flags. A Users rule with the same rights that does not flow to subkeys
        /// therefore still counts as needing a change.
        /// </summary>
        private static bool RegistrySecurityNeedsChange(RegistrySecurity security, RegistryAccessRule rule)
        {
            bool bChange = true;

            foreach (RegistryAccessRule acr in security.GetAccessRules(true, true, typeof(SecurityIdentifier)))
            {
                if (acr.IdentityReference.Equals(rule.IdentityReference)
                    && acr.AccessControlType == rule.AccessControlType
                    && acr.RegistryRights == rule.RegistryRights
                    && acr.InheritanceFlags == rule.InheritanceFlags
                    && acr.PropagationFlags == rule.PropagationFlags)
                {
                    bChange = false;
                    break;
                }
            }

            return bChange;
        }

        /// <summary>
        /// Converts the AccessRights value and delegates to the FileSystemRights overload.
        /// </summary>
        public static void SetDirectorySecurity(string sDir,AccessRights rights, bool bInheritance, bool bCreateIfnotExists = true)
        {
            SetDirectorySecurity(sDir,ToFileSystemRights(rights),bInheritance,bCreateIfnotExists);
        }
        /// <summary>
        /// A missing directory is created by default. With bCreateIfnotExists false, the method
        /// only logs and returns, leaving nothing changed.
        /// </summary>
        public static void SetDirectorySecurity(string sDir, FileSystemRights rights, bool bInheritance, bool bCreateIfnotExists = true)
        {
            if (!Directory.Exists(sDir))
            {
                if (bCreateIfnotExists)
                {
                    TheLog.WriteLine("Folder does not exist. Creating '{0}'", sDir);
                    Directory.CreateDirectory(sDir);
                }
                else
                {
                    TheLog.WriteLine("Folder did not exist, Skipping");
                    return;
                }
            }
            DirectorySecurity dirSecurity = Directory.GetAccessControl(sDir);

            // The well-known SID identifies BUILTIN\Users independently of the localized group
            // name.
            SecurityIdentifier usersSid = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid,null);
            // ContainerInherit plus ObjectInherit, with no propagation flags, make the rule apply
            // to this folder, its subfolders and its files.
            FileSystemAccessRule acr = new FileSystemAccessRule(usersSid, rights,
                                                                InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                                                                PropagationFlags.None,
                                                                AccessControlType.Allow);

            // bInheritance true means the directory should receive its parent's rules, which holds
            // when its rules are not protected. Example: a folder that inherits and already has
            // Users ReadAndExecute with these flags is left alone when bInheritance is true. A
            // call with bInheritance false still rewrites it.
            bool bCurrentlyInherits = !dirSecurity.AreAccessRulesProtected;
            if (DirectorySecrityNeedsChange(dirSecurity,acr) || bCurrentlyInherits != bInheritance)
            {
                TheLog.WriteLine("This changes security on a directory.");
                TheLog.WriteLine("Directory = " + sDir);
                LogDirectorySecurity(dirSecurity);
                TheLog.WriteLine("Changing security...");

                if (bInheritance)
                {
                    // With protection off, the second argument is ignored and rules from the
                    // parent flow in again.
                    dirSecurity.SetAccessRuleProtection(false, false);
                }
                else
                {
                    // Blocking inheritance with preservation on copies the currently inherited
                    // rules in as explicit ones, so the folder keeps its present access.
                    dirSecurity.SetAccessRuleProtection(true, true);
                }

                // The protection change is saved on its own and the descriptor is read back. The
                // rule is then added to the state the system now holds, including any copied or
                // re-inherited rules.
                Directory.SetAccessControl(sDir, dirSecurity);


                dirSecurity = Directory.GetAccessControl(sDir);
                // AddAccessRule merges with an existing explicit Allow rule for Users that has the
                // same flags, instead of replacing it, so rights already granted there are kept.
                dirSecurity.AddAccessRule(acr);
                Directory.SetAccessControl(sDir, dirSecurity);

                TheLog.WriteLine("new security settings:");
                LogDirectorySecurity(dirSecurity);

            }
            else
            {
                string sText = string.Format("The folder <{0}> does not need a change in access rights.", sDir);
                TheLog.WriteLine(sText);
            }
        }

        /// <summary>
        /// Passes all four TargetRight fields on, with Rights converted to file system rights.
        /// </summary>
        public static void SetDirectorySecurity(TargetRight targetRight)
        {
            SetDirectorySecurity(targetRight.Target,ToFileSystemRights(targetRight.Rights),targetRight.Inheritance, targetRight.CreateIfnotExists);
        }

        /// <summary>
        /// Passes target, rights and inheritance only; CreateIfnotExists plays no part for files.
        /// </summary>
        public static void SetFileSecurity(TargetRight targetRight)
        {
            SetFileSecurity(targetRight.Target, ToFileSystemRights(targetRight.Rights), targetRight.Inheritance);
        }

        /// <summary>
        /// Follows the same read, compare and two-save write sequence as the directory worker. A
        /// missing file is logged as an error and nothing else happens.
        /// </summary>
        public static void SetFileSecurity(string sFile, FileSystemRights rights, bool bInheritance)
        {
            if (!File.Exists(sFile))
            {
                TheLog.WriteLine(LogType.Error, "File does not exist. <{0}>", sFile);
                return;
            }
            FileSecurity fileSecurity = File.GetAccessControl(sFile);

            SecurityIdentifier usersSid = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
            // A file has no children, so its rule takes no inheritance flags (AddAccessRule rejects them).
            FileSystemAccessRule acr = new FileSystemAccessRule(usersSid, rights,
                                                                InheritanceFlags.None,
                                                                PropagationFlags.None,
                                                                AccessControlType.Allow);
            // Inheritance is compared exactly as for directories: unprotected rules mean the file
            // currently inherits.
            bool bCurrentlyInherits = !fileSecurity.AreAccessRulesProtected;
            if (FileSecurityNeedsChange(fileSecurity, acr) || bCurrentlyInherits != bInheritance)
            {
                TheLog.WriteLine("Updating file access of file <{0}>.",sFile);
                LogFileSecurity(fileSecurity);

                if (bInheritance)
                {
                    fileSecurity.SetAccessRuleProtection(false, false);
                }
                else
                {
                    fileSecurity.SetAccessRuleProtection(true, true);
                }

                // As with directories, the protection change is saved and re-read before the rule
                // is added and saved again.
                File.SetAccessControl(sFile, fileSecurity);
                fileSecurity = File.GetAccessControl(sFile);
                fileSecurity.AddAccessRule(acr);
                File.SetAccessControl(sFile, fileSecurity);
                LogFileSecurity(fileSecurity, "new security settings:");
            }
            else
            {
                TheLog.WriteLine("The file <{0}> does not need a change in access rights.", sFile);
            }

        }

        /// <summary>
        /// Converts the AccessRights value and delegates to the FileSystemRights overload.
        /// </summary>
        public static void SetFileSecurity(string targetRight,AccessRights rights, bool bInheritance)
        {
            SetFileSecurity(targetRight,ToFileSystemRights(rights),bInheritance);
        }

        /// <summary>
        /// sRegKey is a subkey path under HKEY_LOCAL_MACHINE. By default CreateSubKey opens the key
        /// with write access, creating it and any missing parents. Otherwise OpenSubKey requests
        /// only the rights to read and change permissions, and returns null when the key is
        /// missing.
        /// </summary>
        public static void SetRegistrySecurity(string sRegKey, RegistryRights rights, bool bInheritance, bool bCreateIfnotExists = true)
        {
            RegistryKey rk = bCreateIfnotExists
                                 ? Registry.LocalMachine.CreateSubKey(sRegKey)
                                 : Registry.LocalMachine.OpenSubKey(sRegKey, RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryRights.ReadPermissions | RegistryRights.ChangePermissions);
            using (rk)
            {
                // A using block accepts a null reference, so the null check can sit inside it.
                if (rk == null)
                {
                    TheLog.WriteLine("Registry key not found: {0}", sRegKey);
                    return;
                }
                RegistrySecurity regSecurity = rk.GetAccessControl();

                SecurityIdentifier usersSid = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
                RegistryAccessRule acr = new RegistryAccessRule(usersSid, rights,
                                                                InheritanceFlags.ContainerInherit |
                                                                InheritanceFlags.ObjectInherit,
                                                                PropagationFlags.None,
                                                                AccessControlType.Allow);
                // Unlike the file and directory workers, this one logs the current rules before
                // deciding. The key's string form is its full name.
                bool bCurrentlyInherits = !regSecurity.AreAccessRulesProtected;
                TheLog.WriteLine(string.Format("Registry key = {0}",rk));
                LogRegistrySecurity(regSecurity);
                if (RegistrySecurityNeedsChange(regSecurity, acr) || bCurrentlyInherits != bInheritance)
                {
                    TheLog.WriteLine("This changes security on a registry key.");
                    TheLog.WriteLine("Changing security...");

                    if (bInheritance)
                    {
                        regSecurity.SetAccessRuleProtection(false, false);
                    }
                    else
                    {
                        regSecurity.SetAccessRuleProtection(true, true);
                    }

                    // The protection change is saved and re-read before the rule is applied, as in
                    // the other workers.
                    rk.SetAccessControl(regSecurity);

                    regSecurity = rk.GetAccessControl();

                    // SetAccessRule removes existing Allow rules for Users before adding this one,
                    // instead of merging. Rights granted earlier, broader or narrower, are
                    // replaced by the requested ones.
                    regSecurity.SetAccessRule(acr);
                    rk.SetAccessControl(regSecurity);
                    TheLog.WriteLine();
                    LogRegistrySecurity(regSecurity, "new security settings:");

                }
                else
                {
                    string sText = string.Format("The registry key <{0}> does not need a change in access rights.", rk);
                    TheLog.WriteLine(sText);
                }
            }

        }

        public static void SetRegistrySecurity(TargetRight targetRight)
        {
            SetRegistrySecurity(targetRight.Target, ToRegistryRights(targetRight.Rights), targetRight.Inheritance, targetRight.CreateIfnotExists);
        }

        /// <summary>
        /// This overload always creates the key when it is missing.
        /// </summary>
        public static void SetRegistrySecurity(string sRegKey, AccessRights rights, bool bInheritance)
        {
            SetRegistrySecurity(sRegKey, ToRegistryRights(rights), bInheritance, true);
        }

    }

    /// <summary>
    /// Only two levels exist; the conversions turn Read, and any undefined value, into
    /// read-and-execute rights.
    /// </summary>
    public enum AccessRights { Read, FullControl }
    /// <summary>
    /// Bundles the arguments for the TargetRight overloads of SetDirectorySecurity, SetFileSecurity
    /// and SetRegistrySecurity. Target is a path or a subkey under HKEY_LOCAL_MACHINE, depending on
    /// the method called.
    /// </summary>
    public class TargetRight
    {
        public bool CreateIfnotExists;
        public bool Inheritance;
        public AccessRights Rights;
        public string Target;

        public TargetRight(string sTarget, AccessRights sRights, bool bInheritance, bool bCreateIfnotExists = true)
        {
            Target = sTarget;
            Rights = sRights;
            Inheritance = bInheritance;
            CreateIfnotExists = bCreateIfnotExists;
        }

        /// <summary>
        /// Example: new TargetRight("Logs", AccessRights.Read, true).ToString() gives "Read: Logs
        /// (Inheritance: Enabled)".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}: {1} (Inheritance: {2})", Rights, Target, Inheritance ? "Enabled" : "Disabled");
        }
    }

    
}

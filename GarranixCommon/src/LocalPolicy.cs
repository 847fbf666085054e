using Microsoft.Win32;

namespace Garranix.Classes
{
    /// <summary>Group-policy values of the local machine, kept under HKLM.</summary>
    public static class LocalPolicy
    {
        /// <summary>Writes the value; a null value deletes it.</summary>
        public static void SetGroupPolicies(string sKey, string sValueName, object value, RegistryValueKind kind)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(sKey))
            {
                if (value == null)
                {
                    key.DeleteValue(sValueName, false);
                }
                else
                {
                    key.SetValue(sValueName, value, kind);
                }
            }
        }

        /// <summary>A DWORD comes back as a boxed int, a string as string; null when absent.</summary>
        public static object GetGroupPolicy(string sKey, string sValueName)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(sKey))
            {
                return key == null ? null : key.GetValue(sValueName);
            }
        }
    }
}

/*
 * Declares the native functions and constants that service and DLL registration code calls through
 * P/Invoke. The advapi32 functions open, create, delete and query Service Control Manager entries,
 * and the kernel32 functions load a library and find one of its exports. Handles come back as
 * IntPtr, zero on failure, and SetLastError lets Marshal.GetLastWin32Error give the reason. Each
 * handle from OpenSCManager, OpenService or CreateService is released with CloseServiceHandle.
 */
using System;
using System.Runtime.InteropServices;

namespace RSDWin32
{
    /// <summary>Service Control Manager calls of advapi32 used by RSDService.</summary>
    public static class AdvApi32
    {
        [DllImport("advapi32.dll", EntryPoint = "OpenSCManagerW", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern IntPtr OpenSCManager(string machineName, string databaseName, ScmAccessRights dwDesiredAccess);

        [DllImport("advapi32.dll", EntryPoint = "OpenServiceW", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern IntPtr OpenService(IntPtr hSCManager, string lpServiceName, ServiceAccessRights dwDesiredAccess);

        /// <summary>
        /// dwServiceType is a plain int rather than an enum, and lpdwTagId is an IntPtr so that
        /// IntPtr.Zero can skip the tag.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "CreateServiceW", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern IntPtr CreateService(IntPtr hSCManager, string lpServiceName, string lpDisplayName,
            ServiceAccessRights dwDesiredAccess, int dwServiceType, ServiceBootFlag dwStartType, ServiceError dwErrorControl,
            string lpBinaryPathName, string lpLoadOrderGroup, IntPtr lpdwTagId, string lpDependencies,
            string lpServiceStartName, string lpPassword);

        [DllImport("advapi32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool DeleteService(IntPtr hService);

        [DllImport("advapi32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool CloseServiceHandle(IntPtr hSCObject);

        /// <summary>Fills lpServiceStatus (a class, so it is passed by reference); 0 on failure.</summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern int QueryServiceStatus(IntPtr hService, [In, Out] SERVICE_STATUS lpServiceStatus);

        /// <summary>
        /// lpInfo is passed by ref, so the function receives a pointer to the struct, whose single
        /// string field is marshaled as a pointer to Unicode text.
        /// </summary>
        [DllImport("advapi32.dll", EntryPoint = "ChangeServiceConfig2W", CharSet = CharSet.Unicode, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool ChangeServiceConfig2(IntPtr hService, SERVICE_CONFIG dwInfoLevel, ref SERVICE_DESCRIPTION lpInfo);
    }

    /// <summary>Library calls used by RSDRegister to tell a native DLL and its DllRegisterServer.</summary>
    public static class Kernel32
    {
        [DllImport("kernel32.dll", EntryPoint = "LoadLibraryW", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern IntPtr LoadLibrary(string lpFileName);

        /// <summary>
        /// Win32 takes the export name as ANSI text, so this call is Ansi with ExactSpelling,
        /// unlike the W entry points above.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern IntPtr GetProcAddress(IntPtr hModule, string procName);
    }

    [Flags]
    public enum ScmAccessRights
    {
        Connect = 0x0001,
        AllAccess = 0xF003F
    }

    [Flags]
    public enum ServiceAccessRights
    {
        QueryStatus = 0x0004,
        AllAccess = 0xF01FF
    }

    /// <summary>The service start types; the values equal the registry Start values.</summary>
    public enum ServiceBootFlag
    {
        BootStart = 0,
        SystemStart = 1,
        AutoStart = 2,
        DemandStart = 3,
        Disabled = 4
    }

    public enum ServiceError
    {
        Normal = 1
    }

    public enum SERVICE_CONFIG
    {
        SERVICE_CONFIG_DESCRIPTION = 1
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct SERVICE_DESCRIPTION
    {
        public string Description;
    }

    /// <summary>
    /// The field order must match the native struct, because sequential layout maps each int by
    /// position; after a successful query, dwCurrentState holds the service's state.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class SERVICE_STATUS
    {
        public int dwServiceType;
        public int dwCurrentState;
        public int dwControlsAccepted;
        public int dwWin32ExitCode;
        public int dwServiceSpecificExitCode;
        public int dwCheckPoint;
        public int dwWaitHint;
    }
}

/*
 * Installs, removes, queries, starts and stops Windows services. Install, uninstall and status
 * queries use native service control manager handles from AdvApi32, and each call opens and closes
 * them inside try/finally. Start types are read and written directly as the Start value under the
 * service's registry key. Starting and stopping go through ServiceController: the code checks that
 * the service exists and is not Disabled, waits out any pending transition, then sends the command
 * up to ten times until the target status appears. Most failures are logged through TheLog and
 * reported as return values.
 */
using Microsoft.Win32;
using RSDWin32;
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Threading;

namespace Garranix.Classes;

/// <summary>
/// Values 1 to 7 match the Win32 service state codes, so GetServiceStatus can cast dwCurrentState
/// directly; NotFound and Unknown sit outside that range.
/// </summary>
public enum ServiceStatus
{
    Unknown = -1, // The status of the service could not be determined.
    NotFound = 0, // The service was not found.
    Stopped = 1,
    StartPending = 2,
    StopPending = 3,
    Running = 4,
    ContinuePending = 5,
    PausePending = 6,
    Paused = 7
}

public static class RSDService
{
    /// <summary>
    /// Win32 service type 0x10: the service runs in a process of its own.
    /// </summary>
    private const int SERVICE_WIN32_OWN_PROCESS = 16;

    /// <summary>
    /// Stops the service with waiting, then deletes it. The StopService result is not checked, so
    /// deletion is tried whatever it returns. A missing service is logged and skipped, while a
    /// failed delete throws with the Win32 error code.
    /// </summary>
    public static void UninstallService(string serviceName)
    {
        var scman = OpenSCManager(ScmAccessRights.AllAccess);

        try
        {
            var service = AdvApi32.OpenService(scman, serviceName, ServiceAccessRights.AllAccess);

            if (service == IntPtr.Zero)
            {
                TheLog.WriteLine("Service not found. skipping uninstall");
                return;
            }

            try
            {
                StopService(serviceName, true);
                if (!AdvApi32.DeleteService(service))
                    throw new ApplicationException("Could not delete service " +
                                                   Marshal.GetLastWin32Error());
            }
            finally
            {
                AdvApi32.CloseServiceHandle(service);
            }
        }
        finally
        {
            AdvApi32.CloseServiceHandle(scman);
        }
    }

    /// <summary>
    /// Creates the service only when OpenService finds none, so for an existing service the call
    /// only rewrites the description. The StartState value is cast straight to the boot flag, which
    /// works because both use the same 0 to 4 codes.
    /// </summary>
    public static void InstallService(string sServiceName, string sDisplayName, string sDescription, string sFileName, StartState startFlag)
    {
        var scman = OpenSCManager(ScmAccessRights.AllAccess);

        try
        {
            var service = AdvApi32.OpenService(scman, sServiceName, ServiceAccessRights.AllAccess);

            try
            {
                if (service == IntPtr.Zero)
                    service = AdvApi32.CreateService(scman, sServiceName, sDisplayName,
                        ServiceAccessRights.AllAccess, SERVICE_WIN32_OWN_PROCESS, // << Service is Owned by this appliction
                        (ServiceBootFlag)startFlag,
                        ServiceError.Normal, sFileName, null, IntPtr.Zero, null,
                        null, null);

                // Reads the last Win32 error right after the open-or-create step, before another
                // call can overwrite it; it is used only when the handle is still zero.
                var er = new Win32Exception(Marshal.GetLastWin32Error());
                var message = er.Message;

                if (service == IntPtr.Zero)
                    throw new Win32Exception(er.NativeErrorCode, "CreateService Error: " + message);

                var sd = default(SERVICE_DESCRIPTION);
                sd.Description = sDescription;

                var bResult = AdvApi32.ChangeServiceConfig2(service,
                    SERVICE_CONFIG.SERVICE_CONFIG_DESCRIPTION, ref sd);

                if (!bResult)
                    throw new Win32Exception();
            }
            finally
            {
                // Needed because a failed create leaves the handle at zero, and the throw above
                // still passes through this block.
                if (service != IntPtr.Zero)
                    AdvApi32.CloseServiceHandle(service);
            }
        }
        finally
        {
            AdvApi32.CloseServiceHandle(scman);
        }
    }

    /// <summary>
    /// Shared by install, uninstall and status queries. Null machine and database names mean the
    /// local manager, and a zero handle becomes an exception, so callers never hold an invalid
    /// manager handle.
    /// </summary>
    private static IntPtr OpenSCManager(ScmAccessRights rights)
    {
        var scman = AdvApi32.OpenSCManager(null, null, rights);

        if (scman == IntPtr.Zero)
            throw new ApplicationException("Could not connect to service control manager.");
        return scman;
    }


    /// <summary>
    /// Returns the directory of the service executable, not the file itself, or an empty string
    /// when the key, the ImagePath value or an existing .exe cannot be found.
    /// </summary>
    public static string GetServicePath(string sServiceName)
    {
        var sRegistryKey = "SYSTEM\\CurrentControlSet\\Services\\" + sServiceName;
        using var key = Registry.LocalMachine.OpenSubKey(sRegistryKey);

        if (key != null)
        {
            var value = key.GetValue("ImagePath");
            if (value != null)
            {
                // ImagePath may hold variables such as %SystemRoot%, which must be expanded before
                // File.Exists can match the path.
                var servicePath = Environment.ExpandEnvironmentVariables(value.ToString());
                TheLog.WriteLine("Service ImagePath: " + servicePath);

                var executable = FindExecutable(servicePath);
                TheLog.WriteLine("Service Executable: " + executable);

                if (!string.IsNullOrEmpty(executable))
                {
                    var directoryName = Path.GetDirectoryName(executable);
                    TheLog.WriteLine("Service Directory: " + directoryName);

                    return directoryName;
                }
            }
        }

        TheLog.WriteLine(LogType.Warning, "Service not found, returning empty");
        return "";
    }

    /// <summary>
    /// ImagePath may be quoted and followed by arguments, so each ".exe" occurrence is tried in
    /// turn as the end of the path, and the first prefix naming an existing file is returned.
    /// Example: "C:\App\svc.exe" -run gives the prefix with its opening quote, which Trim reduces
    /// to C:\App\svc.exe. The match is ordinal, so ".EXE" in upper case is not found.
    /// </summary>
    private static string? FindExecutable(string sFullPath)
    {
        for (var endIndex = sFullPath.IndexOf(".exe", StringComparison.Ordinal);
             endIndex != -1;
             endIndex = sFullPath.IndexOf(".exe", endIndex + 1, StringComparison.Ordinal))
        {
            var path = sFullPath.Substring(0, endIndex + 4).Trim('"');

            if (File.Exists(path))
                return path;
        }

        return null;
    }

    /// <summary>
    /// Only Running counts; pending, paused, missing or an exception from the controller all give
    /// false.
    /// </summary>
    public static bool IsRunning(string sService)
    {
        if (!ServiceExists(sService))
            return false;
        try
        {
            var service = new ServiceController(sService);
            var status = service.Status;
            return status == ServiceControllerStatus.Running;
        }
        catch (Exception exception)
        {
            TheLog.WriteLine(LogType.Error, exception.Message);
            return false;
        }
    }

    /// <summary>
    /// Does nothing unless the status is StartPending, PausePending or StopPending. Otherwise it
    /// polls every 500 ms until Running, Paused or Stopped. The counter allows 601 sleeps, about
    /// five minutes, before it throws, and the callers catch that exception.
    /// </summary>
    private static void WaitForServiceToStabilize(ServiceController service)
    {
        if (service.Status == ServiceControllerStatus.StartPending ||
            service.Status == ServiceControllerStatus.PausePending ||
            service.Status == ServiceControllerStatus.StopPending)
        {
            var i = 0;
            var maxLoop = 600; //500mls * 600 = 5min
            while (service.Status != ServiceControllerStatus.Running &&
                   service.Status != ServiceControllerStatus.Paused &&
                   service.Status != ServiceControllerStatus.Stopped)
            {
                if (i > maxLoop)
                    throw new Exception($"Timeout (5min) waiting for service to stabilize {service.DisplayName}, current status: {service.Status}");

                Thread.Sleep(500);
                i++;
                service.Refresh();
            }
        }
    }

    /// <summary>
    /// Polls every 500 ms for the exact status and returns false after about five minutes instead
    /// of throwing. Refresh comes before each check because ServiceController caches Status between
    /// reads.
    /// </summary>
    private static bool WaitForStatus(ServiceController service, ServiceControllerStatus status)
    {
        TheLog.WriteLine("Waiting for service status: {0}", status);
        service.Refresh();
        var i = 0;
        var maxLoop = 600; //500mls * 600 = 5min
        while (service.Status != status)
        {
            if (i > maxLoop)
            {
                TheLog.WriteLine(LogType.Error, $"Timeout (5min) waiting for service <{service.DisplayName}> status change to <{status}>, current status <{service.Status}>");
                return false;
            }

            Thread.Sleep(500);
            i++;
            service.Refresh();
        }

        TheLog.WriteLine("Service status: {0}", service.Status);
        return service.Status == status;
    }

    /// <summary>
    /// Matches the service key name, not the display name, ignoring case. A Win32Exception while
    /// listing services is logged and treated as not found.
    /// </summary>
    public static bool ServiceExists(string serviceName)
    {
        var exists = false;
        try
        {
            var services = ServiceController.GetServices();
            foreach (var service in services)
                if (service.ServiceName.ToUpper() == serviceName.ToUpper())
                {
                    exists = true;
                    break;
                }
        }
        catch (Win32Exception exception)
        {
            TheLog.WriteLine(LogType.Error, exception.Message);
        }

        return exists;
    }

    /// <summary>
    /// Uses only Connect and QueryStatus rights, so it needs less privilege than install or
    /// uninstall. A missing service returns NotFound, and a failed query throws.
    /// </summary>
    public static ServiceStatus GetServiceStatus(string serviceName)
    {
        var scman = OpenSCManager(ScmAccessRights.Connect);

        try
        {
            var service = AdvApi32.OpenService(scman, serviceName, ServiceAccessRights.QueryStatus);

            if (service == IntPtr.Zero)
                return ServiceStatus.NotFound;

            try
            {
                var status = new SERVICE_STATUS();

                if (AdvApi32.QueryServiceStatus(service, status) == 0)
                    throw new ApplicationException("Failed to query service status.");

                // Valid because ServiceStatus values 1 to 7 match the Win32 state codes.
                return (ServiceStatus)status.dwCurrentState;
            }
            finally
            {
                AdvApi32.CloseServiceHandle(service);
            }
        }
        finally
        {
            AdvApi32.CloseServiceHandle(scman);
        }
    }

    /// <summary>
    /// Reads the Start value from the 64-bit registry view, where StartState values 0 to 4 line up
    /// with the stored codes. A missing key, a non-int value or any exception gives Unknown.
    /// </summary>
    public static StartState GetServiceStartState(string serviceName)
    {
        try
        {
            var sc = new ServiceController(serviceName);
            var regHKLM = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            // KeyName resolves a display name to the key name.
            var regKey = regHKLM.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\" + KeyName(sc, serviceName) + @"\", true);
            if (regKey != null)
            {
                var iStartValue = regKey.GetValue("Start");
                // A REG_DWORD reads back as int; any other type falls through to Unknown.
                if (iStartValue is int value)
                {
                    return (StartState)value;
                }
            }
        }
        catch (Exception exception)
        {
            TheLog.WriteLine(LogType.Error, exception.Message);
        }

        return StartState.Unknown;
    }

    /// <summary>
    /// sc.ServiceName, or the name as given where ServiceController is not implemented (Mono).
    /// </summary>
    private static string KeyName(ServiceController sc, string serviceName)
    {
        try
        {
            return sc.ServiceName;
        }
        catch (NotImplementedException)
        {
            return serviceName;
        }
    }

    /// <summary>
    /// Writes Start only when it already exists as an int. It returns true even if the key or value
    /// is absent, and false only when an exception is caught. Only the configured start type
    /// changes, not whether the service is running.
    /// </summary>
    public static bool SetServiceStartState(string serviceName, StartState startState)
    {
        try
        {
            var sc = new ServiceController(serviceName);
            var regHKLM = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
            var regKey = regHKLM.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\" + KeyName(sc, serviceName) + @"\", true);
            if (regKey != null)
            {
                var iStartValue = regKey.GetValue("Start");
                if (iStartValue is int value)
                {
                    var currentStartState = (StartState)value;
                    TheLog.WriteLine("Service start updated, old state: {0}, new: {1}"
                        , currentStartState
                        , startState);
                    regKey.SetValue("Start", (int)startState, RegistryValueKind.DWord);
                }
            }

            return true;
        }
        catch (Exception exception)
        {
            TheLog.WriteLine(LogType.Error, exception.Message);
            return false;
        }
    }

    /// <summary>
    /// Returns false for a missing or Disabled service or on any exception, and true without action
    /// if, after waiting out pending states, the service is neither Stopped nor Paused.
    /// </summary>
    public static bool StartService(string sService, bool bWait, int extraWait = 0)
    {
        TheLog.WriteLine("Starting service " + sService);
        if (!ServiceExists(sService))
        {
            TheLog.WriteLine(LogType.Warning, "Service {0} doesn't exist, aborting Start action", sService);
            return false;
        }

        bool b;
        try
        {
            var service = new ServiceController(sService);

            var startState = GetServiceStartState(sService);
            if (startState == StartState.Disabled)
            {
                TheLog.WriteLine(LogType.Warning, "Service {0} is Disabled, aborting Start action", sService);
                return false;
            }

            WaitForServiceToStabilize(service);
            if (service.Status.Equals(ServiceControllerStatus.Stopped) ||
                service.Status.Equals(ServiceControllerStatus.Paused))
            {
                var i = 0;
                // Up to ten attempts. With bWait false the first attempt counts as success, so no
                // retry happens. With bWait true and every wait timing out, the worst case is ten
                // five-minute waits, nine 10 s pauses and ten extra waits.
                while (true)
                {
                    TheLog.WriteLine("Starting service");
                    service.Start();
                    b = !bWait || WaitForStatus(service, ServiceControllerStatus.Running);
                    if (extraWait > 0)
                    {
                        // extraWait is in milliseconds, and the log uses integer division, so 1500
                        // is reported as 1 second.
                        TheLog.WriteLine("Waiting an additional " + extraWait / 1000 + " seconds");
                        Thread.Sleep(extraWait);
                    }

                    i++;

                    if (b || i >= 10)
                        break;

                    TheLog.WriteLine("Start failed, waiting 10 seconds and retrying");
                    Thread.Sleep(10000);
                }
            }
            else
            {
                TheLog.WriteLine("Service already running");
                b = true;
            }
        }
        catch (Exception exception)
        {
            TheLog.WriteLine(LogType.Error, exception.Message);
            return false;
        }

        return b;
    }

    /// <summary>
    /// Mirrors StartService with opposite defaults: a missing or Disabled service counts as already
    /// stopped and returns true. False comes only from a caught exception or from ten failed waits.
    /// </summary>
    public static bool StopService(string sService, bool bWait, int extraWait = 0)
    {
        if (!ServiceExists(sService))
        {
            TheLog.WriteLine(LogType.Info, "Service {0} doesn't exist, no need to stop", sService);
            return true;
        }

        bool b;
        try
        {
            var service = new ServiceController(sService);

            var startState = GetServiceStartState(sService);
            if (startState == StartState.Disabled)
            {
                TheLog.WriteLine(LogType.Info, "Service {0} is Disabled, so it's already stopped", sService);
                return true;
            }

            WaitForServiceToStabilize(service);
            // Any other state after stabilizing, Stopped included, is reported as not running and
            // returns true.
            if (service.Status.Equals(ServiceControllerStatus.Running) ||
                service.Status.Equals(ServiceControllerStatus.Paused))
            {
                var i = 0;
                while (true)
                {
                    TheLog.WriteLine("Stopping service {0}", sService);
                    service.Stop();
                    b = !bWait || WaitForStatus(service, ServiceControllerStatus.Stopped);
                    if (extraWait > 0)
                    {
                        TheLog.WriteLine("Waiting for an additional " + extraWait / 1000 + " seconds");
                        Thread.Sleep(extraWait);
                    }

                    i++;

                    if (b || i >= 10)
                        break;

                    TheLog.WriteLine("Stop failed, waiting 10 seconds and retrying");
                    Thread.Sleep(10000);
                }
            }
            else
            {
                TheLog.WriteLine("Service not running");
                b = true;
            }
        }
        catch (Exception exception)
        {
            TheLog.WriteLine(LogType.Error, exception.Message);
            return false;
        }

        return b;
    }
}

/// <summary>
/// Values 0 to 4 match the Windows service start types and the registry Start codes, so
/// InstallService and the registry methods cast between them. Unknown is an out-of-range marker
/// that GetServiceStartState returns on failure.
/// </summary>
public enum StartState
{
    BootStart = 0,
    SystemStart = 1,
    AutoStart = 2,
    DemandStart = 3,
    Disabled = 4,
    Unknown = 99999999
}

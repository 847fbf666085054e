/*
 * Static helpers for installing, uninstalling and running the per-user loop. They decide whether a
 * server string names this machine, edit the machine-wide Run key, elevate through runas, control
 * and query Windows services, find the built-in administrator account and resolve host names. The
 * service helpers catch every exception, so a timeout or failure returns normally to the caller.
 */
using Microsoft.Win32;
using Garranix.Classes;
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceProcess;
using System.Windows.Forms;

namespace Garranix.Tools
{
    public static class Tools
    {
        /// <summary>
        /// The input is lower-cased and its first segment before a backslash or slash is kept, so
        /// "MYPC\SQL" gives "mypc". That segment counts as local when it equals the machine name,
        /// contains "local" (so "localhost" and "(local)" match), or is "." or 127.0.0.1.
        /// </summary>
        public static bool IsServerLocal(string sDataSource)
        {

            var serverValue = sDataSource.ToLower();
            string sMachineName = Environment.MachineName.ToLower();
            var x = serverValue.Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
            string serverName = x[0];

            if (serverName.Equals(sMachineName, StringComparison.InvariantCultureIgnoreCase) || (serverName.Contains("local")) || (serverName == ".") || (serverName == "127.0.0.1"))
                return true;

            return false;
        }

        public static void RemoveRunKey(string name)
        {
            // The key is opened writable under HKLM, and the value is deleted only if it exists,
            // so a missing entry is not an error.
            using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true))
            {
                if (key != null && (key.GetValue(name) != null))
                {
                    key.DeleteValue(name);
                }
            }
        }

        public static void UpdateRunKey(string name, string executable)
        {
            using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true))
            {

                if (key != null)
                {
                    key.SetValue(name, executable);
                }

            }
        }

        /// <summary>
        /// When the process is not elevated, this starts the same exe with the given arguments
        /// using the runas verb (the UAC prompt) and exits with code 0, so callers never see true.
        /// An administrator gets false.
        /// </summary>
        public static bool RestartAsAdmin(string arguments = null)
        {
            if (!IsAdministrator())
            {
                var exeName = Process.GetCurrentProcess().MainModule.FileName;
                var startInfo = new ProcessStartInfo(exeName, arguments);
                startInfo.Verb = "runas";

                Process.Start(startInfo);
                Environment.Exit(0);

                return true;
            }

            return false;
        }

        public static bool IsAdministrator()
        {
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            var principal = new WindowsPrincipal(identity);

            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        public static void StartService(string serviceName, int timeoutMilliseconds)
        {
            var service = new ServiceController(serviceName);
            try
            {
                var timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

                service.Start();
                // WaitForStatus throws after the timeout. That error, like any failure to start,
                // ends in the empty catch.
                service.WaitForStatus(ServiceControllerStatus.Running, timeout);
            }
            catch
            {
            }
        }

        public static void WaitForServiceRunning(string serviceName, int timeoutMilliseconds)
        {
            var service = new ServiceController(serviceName);
            try
            {
                var timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);
                // This only waits and never starts the service; a missing service or a timeout
                // just returns.
                service.WaitForStatus(ServiceControllerStatus.Running, timeout);
            }
            catch
            {
            }
        }

        public static void StopService(string serviceName, int timeoutMilliseconds)
        {
            var service = new ServiceController(serviceName);
            try
            {
                var timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

                service.Stop();
                service.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Matches the exact, case-sensitive service name against all installed services.
        /// </summary>
        public static bool ServiceExists(string serviceName)
        {
            ServiceController[] services = ServiceController.GetServices();
            var service = services.FirstOrDefault(s => s.ServiceName == serviceName);
            return service != null;
        }

        /// <summary>
        /// Returns the first account whose SID starts with S-1-5-21 and has relative ID 500, the
        /// built-in Administrator. Accounts that cannot be translated are written to the console
        /// and skipped, and "Administrator" is the fallback.
        /// </summary>
        public static string GetAdministratorAccount()
        {
            var accountNames = RSDAccount.ListAccounts();

            foreach (var userName in accountNames)
            {
                try
                {
                    var ntAccount = new NTAccount(userName);
                    var sid = (SecurityIdentifier)ntAccount.Translate(typeof(SecurityIdentifier));
                    var sSid = sid.ToString();
                    if (sSid.EndsWith("-500") & sSid.StartsWith("S-1-5-21"))
                    {
                        return userName;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Failed to resolve account {0}: {1}", userName, ex.Message);
                }
            }

            return "Administrator";
        }

        /// <summary>
        /// An IP literal is returned in normalized form; otherwise the first IPv4 address from DNS
        /// is returned. The input comes back unchanged if the lookup fails or finds only IPv6
        /// addresses.
        /// </summary>
        public static string GetIP(string server)
        {
            try
            {
                IPAddress ipAddress;
                if (IPAddress.TryParse(server, out ipAddress))
                {
                    return ipAddress.ToString();
                }

                var host = Dns.GetHostEntry(server);
                if (host.AddressList.Length > 0)
                {
                    foreach (var hostAddress in host.AddressList.Where(ip => ip.AddressFamily == AddressFamily.InterNetwork))
                    {
                        return hostAddress.ToString();
                    }
                }
            }
            catch (Exception)
            {
            }

            return server;
        }
    }
}

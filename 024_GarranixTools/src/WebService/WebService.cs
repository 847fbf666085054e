/*
 * Pipe endpoint inside the service. Each UpdateHostFile call maps a fixed host alias to the given
 * address in the hosts file, or removes that entry when the value does not look like IPv4. A
 * registry status value is set to 0 at the start of each call and to 1 only on success.
 */
using Microsoft.Win32;
using Garranix.Classes;
using Garranix.InstallScript.Export;
using System;
using System.ServiceModel;
using System.Text.RegularExpressions;

namespace Garranix.Tools.WebService
{
    public class WebService : IWebService
    {
        public bool UpdateHostFile(string storecenterHost)
        {
            SetStatus(false, null);

            using (var log = Service.Logging ? RSDLog.InitLog(false) : new RSDLog())
            {
                try
                {
                    TheLog.WriteLine("StorecenterHost: " + storecenterHost);
                    // Null or empty input leaves the hosts file unchanged but still reports
                    // success.
                    if (!string.IsNullOrEmpty(storecenterHost))
                    {
                        Regex rg = new Regex(@"\b\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3}\b", RegexOptions.Compiled);

                        bool foundIp = rg.IsMatch(storecenterHost);
                        if (foundIp)
                        {
                            RSDToolsInner.UpdateHostFile(storecenterHost, "storecenter");
                        }
                        else
                        {
                            TheLog.WriteLine(LogType.Warning, "SC Host is not an ip: " + storecenterHost);
                            RSDToolsInner.RemoveHostFileEntry("storecenter");
                        }
                    }

                    SetStatus(true, null);
                    return true;
                }
                catch (Exception e)
                {
                    TheLog.WriteLine(LogType.Error, e.ToString());
                    SetStatus(false, e.Message);
                }
            }

            return false;
        }

        /// <summary>
        /// Writes 1 or 0 under this HKLM path and creates the key if needed. A message replaces any
        /// stored error, and null deletes the old one.
        /// </summary>
        private static void SetStatus(bool status, string error)
        {
            using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Wow6432Node\LORROLIO\Openstore", RegistryKeyPermissionCheck.ReadWriteSubTree))
            {
                key.SetValue("UpdateHostFileStatus", status ? 1 : 0);
                if (error != null)
                {
                    key.SetValue("UpdateHostFileLastError", error);
                }
                else if (key.GetValue("UpdateHostFileLastError") != null)
                {
                    key.DeleteValue("UpdateHostFileLastError");
                }
            }
        }


        /// <summary>
        /// The base address, relative address and streamed pipe binding must match
        /// WebserviceClient. The caller owns the opened host.
        /// </summary>
        public static ServiceHost StartListening()
        {
            var host = new ServiceHost(typeof(WebService), new[] { new Uri("net.pipe://localhost/AlterEgo") });
            host.AddServiceEndpoint(typeof(IWebService), new NetNamedPipeBinding { TransferMode = TransferMode.Streamed }, "alteregoservice");
            host.Open();

            Console.WriteLine("Service started. Available in following endpoints");
            foreach (var endpoint in host.Description.Endpoints)
            {
                Console.WriteLine(endpoint.ListenUri.AbsoluteUri);
            }

            return host;
        }
    }
}

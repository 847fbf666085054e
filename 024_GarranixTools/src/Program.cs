/*
 * Entry point that chooses a mode. Interactive runs can install or uninstall the Windows service
 * after elevating, run the service in the console, or wait for the service and then start the
 * per-user hosts-file loop. Non-interactive runs hand Service to the service control manager. The
 * switches are parsed once into a static field that other classes read.
 */
using Garranix.Classes;
using Garranix.InstallScript.Export;
using System;
using System.Configuration.Install;
using System.Reflection;
using System.ServiceProcess;

namespace Garranix.Tools
{
    public static class Program
    {
        /// <summary>
        /// RunAsCurrentUser reads Log from here, so this field must be set before that loop starts.
        /// </summary>
        public static CommandLine CommandLine;

        [STAThread]
        private static void Main(string[] args)
        {
            CommandLine = CmdLineToClass.ParseArguments<CommandLine>(args, new CommandLine());

            // Mono reports UserInteractive false always; there only mono-service runs the exe outside the default AppDomain.
            if (Environment.UserInteractive || (Type.GetType("Mono.Runtime") != null && AppDomain.CurrentDomain.IsDefaultAppDomain()))
            {
                if (CommandLine.Install)
                {
                    // When the process is not elevated, RestartAsAdmin relaunches the exe with the
                    // same switch and ends this process; otherwise installation continues here.
                    if (Tools.RestartAsAdmin("/install")) return;
                    using (var log = RSDLog.InitLog(false))
                    {
                        try
                        {
                            // Removes any existing service and run key first, so a reinstall
                            // replaces the earlier one.
                            UninstallService();

                            TheLog.WriteLine("Installing service");

                            ManagedInstallerClass.InstallHelper(new[] { Assembly.GetExecutingAssembly().Location });
                            // The exe path is quoted so paths with spaces still work. With no
                            // switches it is started at every user logon, which leads to the
                            // wait-then-loop branch below.
                            Tools.UpdateRunKey("LORROLIOSystemManagement", "\"" + Assembly.GetExecutingAssembly().Location + "\"");

                            // Waits up to 15 seconds for the Running state; StartService swallows
                            // any failure.
                            Tools.StartService("LORROLIOSystemManagement", 15000);

                            TheLog.WriteLine("Service installed");
                        }
                        catch (Exception ex)
                        {
                            TheLog.WriteLine(LogType.Error, ex.ToString());
                        }
                    }
                    
                    return;
                }

                if (CommandLine.Uninstall)
                {
                    if (Tools.RestartAsAdmin("/uninstall")) return;
                    using (RSDLog.InitLog(false))
                    {
                        UninstallService();
                    }

                    return;
                }

                if (CommandLine.Service)
                {
                    var service = new Service();

                    TheLog.WriteLine("Starting service...");
                    service.Start();

                    TheLog.WriteLine("Service is running.");
                    TheLog.WriteLine("Press any key to stop...");

                    Console.ReadKey(true);

                    TheLog.WriteLine("Stopping service...");
                    service.Stop();

                    TheLog.WriteLine("Service stopped.");

                    return;
                }

                // Waits up to five minutes and then continues even on timeout.
                // RunAsCurrentUser.Start never returns.
                Tools.WaitForServiceRunning("LORROLIOSystemManagement", 300000);
                RunAsCurrentUser.Start();
                return;
            }

            ServiceBase[] ServiceToRun;
            ServiceToRun = new ServiceBase[]
            {
                new Service()
            };
            ServiceBase.Run(ServiceToRun);
        }

        /// <summary>
        /// The run key is removed even when no service exists. UpdateHostFile processes are closed
        /// between stopping and uninstalling. Any exception is logged, not thrown.
        /// </summary>
        private static void UninstallService()
        {
            try
            {
                Tools.RemoveRunKey("LORROLIOSystemManagement");

                TheLog.WriteLine("Removing service");

                var serviceExists = Tools.ServiceExists("LORROLIOSystemManagement");
                if (serviceExists)
                {
                    Tools.StopService("LORROLIOSystemManagement", 15000);
                }

                RSDToolsInner.CloseProcessesByName("UpdateHostFile", false);

                if (serviceExists)
                {
                    ManagedInstallerClass.InstallHelper(new[] { "/u", Assembly.GetExecutingAssembly().Location });

                    TheLog.WriteLine("Service removed");
                }
            }
            catch (Exception ex)
            {
                TheLog.WriteLine(LogType.Error, ex.ToString());
            }
        }
    }
}

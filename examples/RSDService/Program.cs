// Example for 005 RSDService: start|stop|state|install|uninstall SERVICE [DISPLAYNAME DESCRIPTION EXEFILE].
// Only Windows has a Service Control Manager; elsewhere it prints the error the code reports.
using System;
using Garranix.Classes;

class Program
{
    static int Main(string[] args)
    {
        // Every command needs a service name, so fewer than two arguments ends with exit code 2.
        if (args.Length < 2)
        {
            Console.WriteLine("usage: RSDServiceExample start|stop|state|install|uninstall SERVICE [DISPLAYNAME DESCRIPTION EXEFILE]");
            return 2;
        }
        string name = args[1];
        try
        {
            switch (args[0])
            {
                case "start": Console.WriteLine("StartService: " + RSDService.StartService(name, true)); break;
                case "stop": Console.WriteLine("StopService: " + RSDService.StopService(name, true)); break;
                case "state":
                    Console.WriteLine("GetServiceStartState: " + RSDService.GetServiceStartState(name));
                    Console.WriteLine("IsRunning: " + RSDService.IsRunning(name));
                    Console.WriteLine("GetServiceStatus: " + RSDService.GetServiceStatus(name));
                    break;
                case "install":
                    // Install reads arguments two to four without checking their count. A short
                    // list throws IndexOutOfRangeException, which the catch below turns into exit
                    // code 1. The start mode is always AutoStart.
                    RSDService.InstallService(name, args[2], args[3], args[4], StartState.AutoStart);
                    Console.WriteLine("InstallService: done");
                    break;
                case "uninstall":
                    RSDService.UninstallService(name);
                    Console.WriteLine("UninstallService: done");
                    break;
            }
            // A command not matched by the switch does nothing and still exits with 0.
            return 0;
        }
        catch (Exception ex)
        {
            // Errors from the service calls and from missing arguments both end up here. Only the
            // exception's type name and message are printed.
            Console.WriteLine("Error: " + ex.GetType().Name + ": " + ex.Message);
            return 1;
        }
    }
}

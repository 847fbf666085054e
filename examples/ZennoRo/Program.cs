// Example for 007 (Windows Update agent): 
//   settings [LEVEL DAY HOUR]   the Automatic Updates settings; with values, changes them first
//                               (LEVEL e.g. ScheduledInstallation, DAY e.g. EveryMonday, HOUR 0-23)
//   history                     the installed updates
//   pending                     the updates not yet installed
//   policy [auoptions N | activehours START END | clear]   the group-policy values for updates
// The agent is the one %windir%\system32\wuapi.dll names (stubs/WUApiLib, see the README).
using System;
using Garranix.Classes;

class Program
{
    static int Main(string[] args)
    {
        try
        {
            if (args[0] == "policy")
            {
                if (args.Length > 2 && args[1] == "auoptions") ZennoRoGP.SetAUOptions((AUOptionsEnum)int.Parse(args[2]));
                if (args.Length > 3 && args[1] == "activehours") ZennoRoGP.SetActiveHours(int.Parse(args[2]), int.Parse(args[3]));
                if (args.Length > 1 && args[1] == "clear") { ZennoRoGP.SetAUOptions(null); ZennoRoGP.SetActiveHours(null, null); }
                var hours = ZennoRoGP.GetActiveHours();
                Console.WriteLine("AUOptions={0} ActiveHours={1}-{2} NoAutoUpdate={3} ScheduledInstallDay={4}",
                    ZennoRoGP.GetAUOptions(), hours.Item1, hours.Item2, ZennoRoGP.GetNoAutoUpdate(), ZennoRoGP.GetScheduledInstallDay());
                return 0;
            }

            var wu = new ZennoRo(false);
            switch (args[0])
            {
                case "settings":
                    if (args.Length > 3)
                    {
                        wu.NotificationLevel = (NotificationLevelEnum)Enum.Parse(typeof(NotificationLevelEnum), args[1], true);
                        wu.ScheduledInstallationDay = (ScheduledInstallationDayEnum)Enum.Parse(typeof(ScheduledInstallationDayEnum), args[2], true);
                        wu.ScheduledInstallationTime = int.Parse(args[3]);
                    }
                    Console.WriteLine("Agent v{0}: NotificationLevel={1} ScheduledInstallationDay={2} ScheduledInstallationTime={3} MicrosoftUpdates={4} WSUS={5}",
                        wu.Version, wu.NotificationLevel, wu.ScheduledInstallationDay, wu.ScheduledInstallationTime, wu.MicrosoftUpdates, wu.IsWSUSEnabled());
                    return 0;
                case "history":
                    Console.WriteLine("{0} installed updates", wu.InstalledUpdates);
                    foreach (var entry in wu.GetInstalledUpdates())
                        Console.WriteLine("{0:yyyy-MM-dd HH:mm}  {1}", entry.InstallDate, entry.Name);
                    return 0;
                case "pending":
                    foreach (var title in wu.GetAvailableUpdates())
                        Console.WriteLine(title);
                    return 0;
            }
            Console.WriteLine("Unknown command: " + args[0]);
            return 2;
        }
        catch (Exception ex)
        {
            Console.WriteLine("Error: " + ex.GetType().Name + ": " + ex.Message);
            return 1;
        }
    }
}

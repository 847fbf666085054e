/*
 * Tests the ZennoRo agent and the ZennoRoGP policy helpers against a Windows Update library whose
 * history and pending updates come from the text file named by WUAPILIB_DATA. NewAgent builds a
 * windows folder beside the registry folder, copies the assembly holding WUApiLib.AutomaticUpdates
 * into it as wuapi.dll, points windir and WUAPILIB_DATA at them, and only then constructs a
 * ZennoRo. Settings written through one agent are checked through a fresh one, so they must
 * outlive the object. Environment variables are process-wide, so a test that swaps WUAPILIB_DATA
 * sets it back before going on.
 */
using System;
using System.IO;
using System.Linq;
using Garranix.Classes;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 007 against the WUApiLib stand-in: the agent is %windir%\system32\wuapi.dll (the stand-in, version 7.6, so no
    /// download), its settings live in the test registry, its updates in tests/data/zennoro/updates.txt.
    /// </summary>
    public class ZennoRoTests
    {
        static ZennoRo NewAgent()
        {
            TestRegistry.Require();
            // The folder sits next to the registry folder: with MONO_REGISTRY_PATH set to
            // /tmp/run/registry, windir becomes /tmp/run/windows.
            string windir = Path.Combine(Path.GetDirectoryName(Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH")), "windows");
            // On Mono the code's %windir%\system32\ + wuapi.dll is wuapi.dll in a folder named "windows\system32\".
            Directory.CreateDirectory(windir + @"\system32\");
            // Overwriting is required because tests call NewAgent more than once, and a second
            // copy onto an existing file would otherwise throw.
            File.Copy(typeof(WUApiLib.AutomaticUpdates).Assembly.Location, Path.Combine(windir + @"\system32\", "wuapi.dll"), true);
            Environment.SetEnvironmentVariable("windir", windir);
            Environment.SetEnvironmentVariable("WUAPILIB_DATA", Path.GetFullPath("data/zennoro/updates.txt"));
            return new ZennoRo(false);
        }

        [Fact]
        public void SavesTheSettingsAndListsTheHistoryAndPendingUpdates()
        {
            var wu = NewAgent();
            Assert.Equal(7, wu.Version.Major);
            wu.NotificationLevel = NotificationLevelEnum.ScheduledInstallation;
            wu.ScheduledInstallationDay = ScheduledInstallationDayEnum.EveryMonday;
            wu.ScheduledInstallationTime = 4;

            // A second agent reads back what the first one set, so the three values must have been
            // stored outside the instance.
            var again = NewAgent();
            Assert.Equal(NotificationLevelEnum.ScheduledInstallation, again.NotificationLevel);
            Assert.Equal(ScheduledInstallationDayEnum.EveryMonday, again.ScheduledInstallationDay);
            Assert.Equal(4, again.ScheduledInstallationTime);

            Assert.Equal(2, again.InstalledUpdates);
            Assert.Equal(new[] { "2024-05 Cumulative Update (KB5037768)", "2024-04 Cumulative Update (KB5036892)" },
                again.GetInstalledUpdates().Select(u => u.Name));
            Assert.Equal(new DateTime(2024, 5, 14, 3, 5, 0), again.GetLastSuccessfullUpdate().InstallDate);
            // A later failed install and a later uninstall are no successful update.
            File.WriteAllLines("history.txt", File.ReadAllLines("data/zennoro/updates.txt").Concat(new[]
                { "failed|2024-06-11T03:00:00|2024-06 Cumulative Update (KB5039211)", "uninstalled|2024-06-12T03:00:00|2024-05 Cumulative Update (KB5037768)" }));
            Environment.SetEnvironmentVariable("WUAPILIB_DATA", Path.GetFullPath("history.txt"));
            Assert.Equal(new DateTime(2024, 5, 14, 3, 5, 0), again.GetLastSuccessfullUpdate().InstallDate);
            // Restored before the next call so it and later tests read the original update list
            // again.
            Environment.SetEnvironmentVariable("WUAPILIB_DATA", Path.GetFullPath("data/zennoro/updates.txt"));
            Assert.Equal(new[] { "2024-06 Cumulative Update (KB5039211)" }, again.GetAvailableUpdates());
        }

        [Fact]
        public void TurnsTheMicrosoftUpdateServiceOnAndOff()
        {
            var wu = NewAgent();
            wu.MicrosoftUpdates = true;
            // A fresh agent must see the service turned on, while the switch back off is read
            // through the same agent.
            Assert.True(NewAgent().MicrosoftUpdates);
            wu.MicrosoftUpdates = false;
            Assert.False(wu.MicrosoftUpdates);
        }

        [Fact]
        public void PolicyValuesAreSetReadBackAndCleared()
        {
            TestRegistry.Require();
            ZennoRoGP.SetActiveHours(8, 14);
            Assert.Equal(Tuple.Create((int?)8, (int?)14), ZennoRoGP.GetActiveHours());

            // One hour missing turns the whole setting off.
            ZennoRoGP.SetActiveHours(8, null);
            Assert.Equal(Tuple.Create((int?)null, (int?)null), ZennoRoGP.GetActiveHours());

            ZennoRoGP.SetMaintenanceRandomDelayInHours(6);
            // The delay is kept as a duration text, 6 hours giving "PT6H", and the getter turns it
            // back into hours.
            Assert.Equal("PT6H", LocalPolicy.GetGroupPolicy(@"SOFTWARE\Policies\Microsoft\Windows\Task Scheduler\Maintenance", "Random Delay"));
            Assert.Equal(6, ZennoRoGP.GetMaintenanceRandomDelayInHours());

            // Passing null clears the value, so the getter then has nothing to convert and returns
            // null.
            ZennoRoGP.SetMaintenanceRandomDelayInHours(null);
            Assert.Null(ZennoRoGP.GetMaintenanceRandomDelayInHours());
        }
    }
}

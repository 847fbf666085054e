using System;
using Microsoft.Win32;

namespace Garranix.Classes
{
    /// <summary>
    /// Group policies of the Windows Update client which only apply to DOWNLEVEL clients (before Windows 10 / W2016)
    /// </summary>
    /// <example>
    /// <code>void ZennoRoGP.SetActiveHours(8, 14);</code>
    /// </example>
    public static class ZennoRoGP
    {
        /// <summary>Sets the GroupPolicy for the active hours.</summary>
        /// <param name="start">The start hour.</param>
        /// <param name="end">The end hour.</param>
        public static void SetActiveHours(int? start, int? end)
        {
            // All three values go through the same setter; a null for start or end is passed on
            // unchanged, which presumably removes that value.
            TheLog.WriteLine("SetActiveHours {0} - {1}", start, end);
            LocalPolicy.SetGroupPolicies(
                @"SOFTWARE\Policies\Microsoft\Windows\WindowsUpdate", @"ActiveHoursStart", start, RegistryValueKind.DWord);
            LocalPolicy.SetGroupPolicies(
                @"SOFTWARE\Policies\Microsoft\Windows\WindowsUpdate", @"ActiveHoursEnd", end, RegistryValueKind.DWord);
            // The enabling flag is written as 1 only when both hours are given, otherwise null, so
            // one missing hour turns the whole setting off. For example SetActiveHours(8, 14)
            // writes 8, 14 and 1.
            LocalPolicy.SetGroupPolicies(
                @"SOFTWARE\Policies\Microsoft\Windows\WindowsUpdate", @"SetActiveHours", (start != null && end != null) ? 1 : (int?)null, RegistryValueKind.DWord);
        }

        /// <summary>Sets the GroupPolicy to allow downloading updates for other Microsoft products</summary>
        /// This also allows Microsoft Update Service if registered.
        /// <param name="set"></param>
        public static void SetAllowMUUpdateService(bool? set)
        {
            TheLog.WriteLine("SetAllowMUUpdateService {0}", set);
            // Nullable bools map as true to 1, false to 0 and null to null, so that the policy
            // value can be cleared; the other bool setters follow the same pattern.
            LocalPolicy.SetGroupPolicies(
                @"SOFTWARE\Policies\Microsoft\Windows\WindowsUpdate\AU", @"AllowMUUpdateService", set.HasValue ? (set.Value ? 1 : 0) : (int?)null, RegistryValueKind.DWord);
        }

        /// <summary>Sets the GroupPolicy for the maintenance start.</summary>
        /// The time of day that Automatic Maintenance is the preferred time to start. Also known as the Activation Boundary.
        /// <param name="dateTime"></param>
        public static void SetMaintenanceActivationBoundary(DateTime? dateTime)
        {
            TheLog.WriteLine("SetMaintenanceActivationBoundary {0}", dateTime);
            string sValue = null;
            if (dateTime != null)
            {
                // The escaped colons keep them literal, so the stored text does not depend on the
                // culture's time separator. For example 2017-03-01 02:30 becomes
                // "2017-03-01T02:30:00".
                sValue = dateTime.Value.ToString("yyyy-MM-ddTHH\\:mm\\:ss", System.Globalization.CultureInfo.InvariantCulture);
            }
            LocalPolicy.SetGroupPolicies(
                @"SOFTWARE\Policies\Microsoft\Windows\Task Scheduler\Maintenance", @"Activation Boundary", sValue, RegistryValueKind.String);
        }

        /// <summary>Sets the GroupPolicy for a random delay.</summary>
        /// Specifies a random delay to spread out when clients begin to download updates (for an undefined delay, 
        /// pass null as parameter; otherwise specify the delay value in hours).
        /// <param name="hours"></param>
        public static void SetMaintenanceRandomDelayInHours(int? hours)
        {
            TheLog.WriteLine("SetMaintenanceRandomDelayInHours {0}", hours);
            LocalPolicy.SetGroupPolicies(
                @"SOFTWARE\Policies\Microsoft\Windows\Task Scheduler\Maintenance", @"Random Delay",
                hours != null ? (@"PT"+hours+@"H") : null, RegistryValueKind.String);
            LocalPolicy.SetGroupPolicies(
                @"SOFTWARE\Policies\Microsoft\Windows\Task Scheduler\Maintenance", @"Randomized", hours != null ? (hours > 0 ? 1 : 0) : (int?)null, RegistryValueKind.DWord);
        }

        /// <summary>Sets the GroupPolicy for automatic reboot while any user is logged on.</summary>
        /// This is used to disable (if set false) the automatic reboot while any user is logged on.
        /// <param name="set"></param>
        public static void SetNoAutoRebootWithLoggedOnUsers(bool? set)
        {
            TheLog.WriteLine("SetNoAutoRebootWithLoggedOnUsers {0}", set);
            LocalPolicy.SetGroupPolicies(
                @"SOFTWARE\Policies\Microsoft\Windows\WindowsUpdate\AU", @"NoAutoRebootWithLoggedOnUsers",
                set.HasValue ? (set.Value ? 1 : 0) : (int?)null, RegistryValueKind.DWord);
        }

        /// <summary>Sets the GroupPolicy for automatic reboot at scheduled time.</summary>
        /// <param name="set"></param>
        public static void SetAlwaysAutoRebootAtScheduledTime(bool? set)
        {
            TheLog.WriteLine("SetAlwaysAutoRebootAtScheduledTime {0}", set);
            LocalPolicy.SetGroupPolicies(
                @"SOFTWARE\Policies\Microsoft\Windows\WindowsUpdate\AU", @"AlwaysAutoRebootAtScheduledTime",
                set.HasValue ? (set.Value ? 1 : 0) : (int?)null, RegistryValueKind.DWord);
        }

        /// <summary>Sets the GroupPolicy for automatic reboot at scheduled time, delayed by the specified minute count.</summary>
        /// This delay time take in account the end of usage time of microphone & camera after an Universal Windows App come back in background.
        /// <param name="delay"></param>
        public static void SetAlwaysAutoRebootAtScheduledTimeDelayInMinutes(int delay)
        {
            TheLog.WriteLine("SetAlwaysAutoRebootAtScheduledTimeDelayInMinutes {0}", delay);
            // Takes a plain int, so this setter can not clear the value; zero is written as 0.
            LocalPolicy.SetGroupPolicies(
                @"SOFTWARE\Policies\Microsoft\Windows\WindowsUpdate\AU", @"AlwaysAutoRebootAtScheduledTimeMinutes", delay, RegistryValueKind.DWord);
        }

        /// <summary>Sets the GroupPolicy for automatic updates.</summary>
        /// Automatic Updates is enabled by default.
        /// When this policy is disabled, any updates that are already running when the policy is disabled will continue to run, but no new updates will be downloaded or installed.
        /// If you disable this policy, users can still use Microsoft Update or Windows Update to get updates.
        /// <param name="set"></param>
        public static void SetNoAutoUpdate(bool? set)
        {
            TheLog.WriteLine("SetNoAutoUpdate {0}", set);
            LocalPolicy.SetGroupPolicies(
                @"SOFTWARE\Policies\Microsoft\Windows\WindowsUpdate\AU", @"NoAutoUpdate", set.HasValue ? (set.Value ? 1 : 0) : (int?)null, RegistryValueKind.DWord);
        }

        /// <summary>Sets the GroupPolicy for specifying for the "configures automatic updates" policy whether automatic updates is enabled on this computer.</summary>
        /// If the service is enabled, you must select one of the four options:
        /// - "2 = Notify for download and notify for install" which notifies an administrator before downloading any updates and, again, before installing them.
        /// - "3 = Auto download and notify for install" which notifies an administrator before installing any updates that have been downloaded.
        /// - "4 = Auto download and schedule the install" which specifies the scheduled installation time to be configured and can be completed by using the four parameters below.
        /// - "5 = Allow local admin to choose setting" which allows local administrators to use the Control Panel to select a configuration option of their choice.
        /// <param name="auOptions"></param>
        public static void SetAUOptions(AUOptionsEnum? auOptions)
        {
            TheLog.WriteLine("SetAUOptions {0}", auOptions);
            LocalPolicy.SetGroupPolicies(
                @"SOFTWARE\Policies\Microsoft\Windows\WindowsUpdate\AU", @"AUOptions", (int?)auOptions, RegistryValueKind.DWord);
        }

        /// <summary>Sets the GroupPolicy for preventing the automatic maintenance.</summary>
        /// <param name="enabled"></param>
        public static void SetAutomaticMaintenanceEnabled(bool? enabled)
        {
            TheLog.WriteLine("SetAutomaticMaintenanceEnabled {0}", enabled);
            LocalPolicy.SetGroupPolicies(
                @"SOFTWARE\Policies\Microsoft\Windows\WindowsUpdate\AU", @"AutomaticMaintenanceEnabled",
                enabled.HasValue ? (enabled.Value ? 1 : 0) : (int?)null, RegistryValueKind.DWord);
        }

        /// <summary>Sets the GroupPolicy for specifying for the "configures automatic updates" policy for which day of the week the update installations should occur.</summary>
        /// <param name="scheduledInstallDay"></param>
        public static void SetScheduledInstallDay(ScheduledInstallDay? scheduledInstallDay)
        {
            TheLog.WriteLine("SetScheduledInstallDay {0}", scheduledInstallDay);
            LocalPolicy.SetGroupPolicies(
                @"SOFTWARE\Policies\Microsoft\Windows\WindowsUpdate\AU", @"ScheduledInstallDay", (int?)scheduledInstallDay, RegistryValueKind.DWord);
        }

        /// <summary>Sets the GroupPolicy for specifying for the "configures automatic updates" policy for what time automatic update installations are scheduled to occur.</summary>
        /// <param name="scheduledInstallTime"></param>
        public static void SetScheduledInstallTime(int? scheduledInstallTime)
        {
            TheLog.WriteLine("SetScheduledInstallTime {0}", scheduledInstallTime);
            // The value is written as given, with no range check on the hour.
            LocalPolicy.SetGroupPolicies(
                @"SOFTWARE\Policies\Microsoft\Windows\WindowsUpdate\AU", @"ScheduledInstallTime", scheduledInstallTime, RegistryValueKind.DWord);
        }

        /// <summary>Gets the GroupPolicy for the maintenance start.</summary>
        /// Returns the time of day that Automatic Maintenance is the preferred time to start. Also known as the Activation Boundary.
        public static DateTime? GetMaintenanceActivationBoundary()
        {
            var value = LocalPolicy.GetGroupPolicy(
                @"SOFTWARE\Policies\Microsoft\Windows\Task Scheduler\Maintenance", @"Activation Boundary");
            if (value == null)
                return null;
            if (value is string)
            {
                // Reads back the text written by SetMaintenanceActivationBoundary; DateTime.Parse
                // uses the current culture and throws on text it can not read. A value of any
                // other registry type yields null.
                return (DateTime.Parse((string) value));
            }
            return null;
        }
        
        /// <summary>Gets the GroupPolicy to allow downloading updates for other Microsoft products</summary>
        /// This may include Microsoft Update Service if registered.
        public static int? GetAllowMUUpdateService()
        {
            // The cast assumes the stored value is a DWord; a value of another type makes it throw
            // an InvalidCastException.
            return (int?) LocalPolicy.GetGroupPolicy(
                @"SOFTWARE\Policies\Microsoft\Windows\WindowsUpdate\AU", @"AllowMUUpdateService");
        }

        /// <summary>Gets the GroupPolicy for the active hours.</summary>
        /// Returns the active hours set by group policies.
        public static Tuple<int?, int?> GetActiveHours()
        {
            var start = (int?) LocalPolicy.GetGroupPolicy(
                @"SOFTWARE\Policies\Microsoft\Windows\WindowsUpdate", @"ActiveHoursStart");
            var end = (int?)LocalPolicy.GetGroupPolicy(
                @"SOFTWARE\Policies\Microsoft\Windows\WindowsUpdate", @"ActiveHoursEnd");
            var enabled = (int?)LocalPolicy.GetGroupPolicy(
                @"SOFTWARE\Policies\Microsoft\Windows\WindowsUpdate", @"SetActiveHours");
            // Both hours are returned only when SetActiveHours is 1; otherwise stored hours are
            // ignored and both items are null.
            if (enabled == 1)
                return Tuple.Create(start, end);
            return Tuple.Create((int?)null,(int?)null);
        }

        /// <summary>Gets the GroupPolicy for maintnance Random Dalay.</summary>
        /// Specifies a random delay to spread out when clients begin to download updates (for an undefined delay, 
        /// pass null as parameter; otherwise specify the delay value in hours).
        public static int? GetMaintenanceRandomDelayInHours()
        {
            // Format: PT6H (delay is the number between "PT" and "H"). PT == period
            string value = (string) LocalPolicy.GetGroupPolicy(
                @"SOFTWARE\Policies\Microsoft\Windows\Task Scheduler\Maintenance", @"Random Delay");
            if (value == null)
                return null;
            // Drops the first two characters and a trailing H, so "PT6H" gives 6; a value in any
            // other layout makes int.Parse throw.
            var h = value.Substring(2).TrimEnd('H');
            return int.Parse(h);
        }

        /// <summary>Gets the GroupPolicy for automatic reboot at scheduled time.</summary>
        public static bool? GetAlwaysAutoRebootAtScheduledTime()
        {
            var value = (int?)LocalPolicy.GetGroupPolicy(
                @"SOFTWARE\Policies\Microsoft\Windows\WindowsUpdate\AU", @"AlwaysAutoRebootAtScheduledTime");
            // Any stored number other than 1 reads as false, so only an exact 1 means true.
            if (value != null)
                return (value == 1);
            return null;
        }

        /// <summary>Gets the GroupPolicy for automatic reboot at scheduled time, delayed by the specified minute count.</summary>
        /// This delay time take in account the end of usage time of microphone & camera after an Universal Windows App come back in background.
        public static int? GetAlwaysAutoRebootAtScheduledTimeDelayInMinutes()
        {
            return (int?)LocalPolicy.GetGroupPolicy(
                @"SOFTWARE\Policies\Microsoft\Windows\WindowsUpdate\AU", @"AlwaysAutoRebootAtScheduledTimeMinutes");
        }

        /// <summary>Gets the GroupPolicy for automatic updates.</summary>
        /// Automatic Updates is enabled by default.
        /// When this policy is disabled, any updates that are already running when the policy is disabled will continue to run, but no new updates will be downloaded or installed.
        /// If you disable this policy, users can still use Microsoft Update or Windows Update to get updates.
        public static bool? GetNoAutoUpdate()
        {
            var value = (int?)LocalPolicy.GetGroupPolicy(
                @"SOFTWARE\Policies\Microsoft\Windows\WindowsUpdate\AU", @"NoAutoUpdate");
            if (value != null)
                return (value == 1);
            return null;
        }

        /// <summary>Gets the GroupPolicy for specifying for the "configures automatic updates" policy whether automatic updates is enabled on this computer.</summary>
        /// If the service is enabled, you must select one of the four options:
        /// - "2 = Notify for download and notify for install" which notifies an administrator before downloading any updates and, again, before installing them.
        /// - "3 = Auto download and notify for install" which notifies an administrator before installing any updates that have been downloaded.
        /// - "4 = Auto download and schedule the install" which specifies the scheduled installation time to be configured and can be completed by using the four parameters below.
        /// - "5 = Allow local admin to choose setting" which allows local administrators to use the Control Panel to select a configuration option of their choice.
        public static AUOptionsEnum? GetAUOptions()
        {
            var value = (int?) LocalPolicy.GetGroupPolicy(
                @"SOFTWARE\Policies\Microsoft\Windows\WindowsUpdate\AU", @"AUOptions");
            if (value == null)
                return null;
            // The cast does not check whether the number is a defined member, so an unknown stored
            // value comes back as an unnamed enum value.
            return (AUOptionsEnum)value;
        }

        /// <summary>Gets the GroupPolicy for automatic reboot while any user is logged on.</summary>
        /// This is used to disable (if set false) the automatic reboot while any user is logged on.
        public static bool? GetNoAutoRebootWithLoggedOnUsers()
        {
            var value = (int?)LocalPolicy.GetGroupPolicy(
                @"SOFTWARE\Policies\Microsoft\Windows\WindowsUpdate\AU", @"NoAutoRebootWithLoggedOnUsers");
            if (value != null)
                return (value == 1);
            return null;
        }

        /// <summary>Gets the GroupPolicy for preventing the automatic maintenance.</summary>
        public static bool? GetAutomaticMaintenanceEnabled()
        {
            var value = (int?)LocalPolicy.GetGroupPolicy(
                @"SOFTWARE\Policies\Microsoft\Windows\WindowsUpdate\AU", @"AutomaticMaintenanceEnabled");
            if (value != null)
                return (value == 1);
            return null;
        }

        /// <summary>Gets the GroupPolicy for specifying for the "configures automatic updates" policy for which day of the week the update installations should occur.</summary>
        public static ScheduledInstallDay? GetScheduledInstallDay()
        {
            var value = (int?)LocalPolicy.GetGroupPolicy(
                @"SOFTWARE\Policies\Microsoft\Windows\WindowsUpdate\AU", @"ScheduledInstallDay");
            if (value == null)
                return null;
            // Like GetAUOptions, a number outside the defined members is returned without any
            // error.
            return (ScheduledInstallDay)value;
        }

        /// <summary>Gets the GroupPolicy for specifying for the "configures automatic updates" policy for what time automatic update installations are scheduled to occur.</summary>
        public static int? GetScheduledInstallTime()
        {
            return (int?)LocalPolicy.GetGroupPolicy(
                @"SOFTWARE\Policies\Microsoft\Windows\WindowsUpdate\AU", @"ScheduledInstallTime");
        }
    }
}

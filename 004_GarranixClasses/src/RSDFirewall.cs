/*
 * Chooses between two Windows firewall back ends by OS major version: above 5 the calls go to the
 * VistaFirewall rule API, otherwise to the XpFirewall API. Each public method maps the caller's
 * Profile1 onto the matching profile enum, forwards the request, and turns any exception into a
 * logged error and a false return. Callers therefore see false both when a back end reports
 * failure and when it throws. On Vista, services are enabled through named rule groups, trying
 * English, Dutch and German group names in turn; on XP the per-service API is used. The Vista
 * Policy constructor throws below version 6, so each path checks the version before touching it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Garranix.Classes
{
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
    public static class RSDFirewall
    {
        public static bool UsingPublicProfile()
        {
            var version = Environment.OSVersion.Version;
            // The && short-circuits, so on version 5 or lower the Vista policy is never created
            // and the result is false.
            return version.Major > 5 && Tools.HasFlag1(Vista.VistaFirewall.ActiveProfiles(), Vista.VistaProfile.Public);
        }

        private static Vista.VistaProfile ParseVistaProfile(Profile1 profile)
        {
            // The checks run in order, so Private wins: a value with both Private and Public bits
            // maps to Domain|Private, not Public. Private also covers the Domain profile. If no
            // bit matches, the result is 0, an empty profile set.
            if (profile.HasFlag1(Profile1.Private)) return Vista.VistaProfile.Domain | Vista.VistaProfile.Private;
            if (profile.HasFlag1(Profile1.Public)) return Vista.VistaProfile.Public;
            if (profile.HasFlag1(Profile1.All))
                return Vista.VistaProfile.Domain | Vista.VistaProfile.Private | Vista.VistaProfile.Public;
            return 0;
        }

        private static Xp.XpProfile ParseXpProfile(Profile1 profile)
        {
            // XP has only Domain and Standard profiles. Private, Public and All all land on
            // Standard, and only a value with none of those bits falls through to Domain.
            if (profile.HasFlag1(Profile1.Private)) return Xp.XpProfile.Standard;
            if (profile.HasFlag1(Profile1.Public)) return Xp.XpProfile.Standard;
            if (profile.HasFlag1(Profile1.All)) return Xp.XpProfile.Standard;
            return Xp.XpProfile.Domain;
        }


        /// <summary>
        /// Protocol is forwarded only on Vista; the XP call takes no protocol.
        /// </summary>
        public static bool AddProgram(string sName, string sProgram, bool bEnabled = true, Protocol protocol = Protocol.All, Profile1 profile = Profile1.Private, IEnumerable<string> addresses = null)
        {
            try
            {
                if (Environment.OSVersion.Version.Major > 5)
                    return Vista.VistaFirewall.AddProgram(sName, sProgram, bEnabled, ParseVistaProfile(profile), protocol, addresses);

                return Xp.XpFirewall.AddProgram(sName, sProgram, bEnabled, ParseXpProfile(profile), addresses);
            }
            catch (Exception ex)
            {
                // Exceptions from either back end end up here, including the one from the Vista
                // policy constructor, and the method then returns false.
                TheLog.WriteLine(LogType.Error, "{0}", ex);
            }

            return false;
        }

        public static bool AddPort(string sName, int nPort, bool bEnabled = true, Protocol protocol = Protocol.All, Profile1 profile = Profile1.Private, IEnumerable<string> addresses = null)
        {
            try
            {
                if (Environment.OSVersion.Version.Major > 5)
                    return Vista.VistaFirewall.AddPort(sName, nPort, bEnabled, ParseVistaProfile(profile), protocol, addresses);

                return Xp.XpFirewall.AddPort(sName, nPort, bEnabled, ParseXpProfile(profile), protocol, addresses);
            }
            catch (Exception ex)
            {
                TheLog.WriteLine(LogType.Error, "{0}", ex);
            }

            return false;
        }

        public static bool EnableService(Xp.ServiceType serviceType, List<string> addresses = null)
        {
            try
            {
                if (Environment.OSVersion.Version.Major > 5)
                    return VistaEnableService(serviceType, Vista.VistaProfile.Domain | Vista.VistaProfile.Private, addresses);

                return XpEnableService(serviceType, Xp.XpProfile.Standard, addresses);
            }
            catch (Exception ex)
            {
                TheLog.WriteLine(LogType.Error, "{0}", ex);
            }

            return false;
        }

        public static bool SetFirewallState(bool bEnabled)
        {
            try
            {
                if (Environment.OSVersion.Version.Major > 5)
                    return Vista.VistaFirewall.SetFirewallState(bEnabled, Vista.VistaProfile.Domain | Vista.VistaProfile.Private);
                
                return Xp.XpFirewall.SetFirewallState(bEnabled, Xp.XpProfile.Standard);                
            }
            catch (Exception ex)
            {
                TheLog.WriteLine(LogType.Error, "{0}", ex);
            }

            return false;
        }


        public static bool AllowPing(IEnumerable<string> addresses = null)
        {
            try
            {
                if (Environment.OSVersion.Version.Major > 5)
                {
                    var result = true;
                    // The && chain short-circuits, so if the IPv4 rule fails the IPv6 rule is
                    // never attempted. Both rules cover Domain and Private.
                    result = result && Vista.VistaFirewall.AllowPingv4("ICMPv4 Ping", Vista.VistaProfile.Domain | Vista.VistaProfile.Private, addresses);
                    result = result && Vista.VistaFirewall.AllowPingv6("ICMPv6 Ping", Vista.VistaProfile.Domain | Vista.VistaProfile.Private, addresses);

                    return result;
                }

                // XP sets only the IPv4 echo permission for Standard, and addresses are not passed
                // on.
                return Xp.XpFirewall.AllowPingv4(Xp.XpProfile.Standard);
            }
            catch (Exception ex)
            {
                TheLog.WriteLine(LogType.Error, "{0}", ex);
            }

            return false;
        }

        public static bool RemoveRule(string sName)
        {
            try
            {
                if (Environment.OSVersion.Version.Major > 5)
                    return Vista.VistaFirewall.RemoveRuleByName(sName);
                
                return Xp.XpFirewall.RemoveRuleByName(sName);
            }
            catch (Exception ex)
            {
                TheLog.WriteLine(LogType.Error, "{0}", ex);
            }

            return false;
        }

        public static bool RemovePort(string sName, int nPort, Protocol protocol = Protocol.All)
        {
            try
            {
                if (Environment.OSVersion.Version.Major > 5)
                {
                    // On Vista the rule is found by name alone, so nPort and protocol matter only
                    // on XP, where removal is by port and protocol in Standard.
                    return Vista.VistaFirewall.RemoveRuleByName(sName);
                }
                
                return Xp.XpFirewall.RemoveRuleByPort(nPort, Xp.XpProfile.Standard, protocol);
            }
            catch (Exception ex)
            {
                TheLog.WriteLine(LogType.Error, "{0}", ex);
            }

            return false;
        }

        public static bool RemoveProgram(string sName, string sProgram)
        {
            try
            {
                // On Vista the named rule is removed first. In both cases the returned value comes
                // from the XP removal by program path in Standard.
                if (Environment.OSVersion.Version.Major > 5)
                    Vista.VistaFirewall.RemoveRuleByName(sName);
                return Xp.XpFirewall.RemoveRuleByProgram(sProgram, Xp.XpProfile.Standard);
            }
            catch (Exception ex)
            {
                TheLog.WriteLine(LogType.Error, "{0}", ex);
            }

            return false;
        }

        /// <summary>
        /// Tries each localized group name in order and stops at the first one SetGroup accepts,
        /// which needs matching rules in every requested profile. The log uses the first name, so
        /// specialNames must hold at least one entry or First throws.
        /// </summary>
        private static bool VistaEnableService2(Vista.VistaProfile profile, IEnumerable<string> addresses = null, params string[] specialNames)
        {
            var success = false;
            foreach (var specialName in specialNames)
            {
                if (Vista.VistaFirewall.SetGroup(specialName, true, profile, addresses))
                {
                    success = true;
                    break;
                }
            }

            TheLog.WriteLine(success ? LogType.Debug : LogType.Warning, "Enabling '{0}' {1}", specialNames.First(), success ? "Succeeded" : "Failed");

            return success;
        }

        private static bool VistaEnableService(Xp.ServiceType service, Vista.VistaProfile profile, List<string> addresses = null)
        {
            TheLog.WriteLine("Enabling service '{0}' for Profile {1}", service, profile);

            // Starts as true, so UPNP and any unlisted service type return success without
            // changing anything.
            var success = true;
            switch (service)
            {
                case Xp.ServiceType.FileAndPrint:
                    success = VistaEnableService2(profile, addresses,
                    "File and Printer Sharing",
                    "Bestands- en Printerdeling",
                    "Datei- und druckerfreigabe");
                    break;
                case Xp.ServiceType.RemoteDesktop:
                    success = VistaEnableService2(profile, addresses,
                    "Remote Desktop",                    
                    "Extern Bureaublad",
                    "Remotedesktop");
                    break;
                case Xp.ServiceType.RemoteAdmin:
                    var bRemoteAdmin = VistaEnableService2(profile, addresses,
                    "Remote Administration",
                    "Extern beheer",
                    "Remoteverwaltung");

                    // If the group could not be set, the XP remote-admin API is called for both XP
                    // profiles and the group is tried once more. The retry's result replaces the
                    // first one.
                    if (!bRemoteAdmin)
                    {
                        TheLog.WriteLine(LogType.Warning, "Fixing Remote Admin firewall rules");
                        Xp.XpFirewall.EnableRemoteAdmin(Xp.XpProfile.Standard);
                        Xp.XpFirewall.EnableRemoteAdmin(Xp.XpProfile.Domain);
                        bRemoteAdmin = VistaEnableService2(profile, addresses,
                                                    "Remote Administration",
                                                    "Extern beheer",
                                                    "Remoteverwaltung");
                    }

                    // Each group below is attempted and its result stored before the results are
                    // combined. A failure therefore does not stop the remaining groups from being
                    // enabled.
                    var event_log_mgm = VistaEnableService2(profile, addresses,
                        "Remote Event Log Management",
                        "Extern Event Log-beheer",
                        "Remote-Ereignisprotokollverwaltung");

                    var service_mgmt = VistaEnableService2(profile, addresses,
                        "Remote Service Management",
                        "Extern servicebeheer",
                        "Remotedienstverwaltung");

                    var performance_logs = VistaEnableService2(profile, addresses,
                        "Performance Logs and Alerts",
                        "Leistungsprotokolle und -warnungen");

                    var scheduled_tasks = VistaEnableService2(profile, addresses,
                        "Remote Scheduled Tasks Management",
                        "Extern beheer van geplande taken",
                        "Remoteverwaltung geplanter Aufgaben");

                    var volume_mgmt = VistaEnableService2(profile, addresses,
                        "Remote Volume Management",
                        "Extern volumebeheer",
                        "Remotevolumeverwaltung");

                    var firewall_mgmt = VistaEnableService2(profile, addresses,
                        "Windows Firewall Remote Management",
                        "Extern beheer van Windows Firewall",
                        "Windows-Firewallremoteverwaltung");

                    var wmi = VistaEnableService2(profile, addresses,
                    "Windows Management Instrumentation (WMI)",
                    "Windows-Verwaltungsinstrumentation (WMI)");

                    // Remote admin counts as successful only when all eight groups were set.
                    success = (
                        bRemoteAdmin &&
                        event_log_mgm &&
                        service_mgmt &&
                        performance_logs &&
                        scheduled_tasks &&
                        volume_mgmt &&
                        firewall_mgmt &&
                        wmi
                        );

                    break;
                case Xp.ServiceType.UPNP:
                    break;
            }

            return success;
        }

        private static bool XpEnableService(Xp.ServiceType service, Xp.XpProfile profile, IEnumerable<string> addresses = null)
        {
            bool result;
            // Remote administration has its own XP call; every other service type goes through
            // EnableService.
            if (service == Xp.ServiceType.RemoteAdmin) result = Xp.XpFirewall.EnableRemoteAdmin(profile, addresses);
            else result = Xp.XpFirewall.EnableService(service, profile, addresses);

            TheLog.WriteLine(result ? LogType.Debug : LogType.Warning, "Enabling '{0}' {1}", service, result ? "Succeeded" : "Failed");

            return result;
        }
    }
}

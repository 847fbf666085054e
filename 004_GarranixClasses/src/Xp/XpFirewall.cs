using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;

namespace Garranix.Classes.Xp
{
    /// <summary>
    /// The Windows XP firewall (INetFwMgr): each call acts on the one profile given.
    /// </summary>
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
    internal static class XpFirewall
    {
        /// <summary>
        /// Adds an application to the Windows firewall; an application added again replaces the
        /// one with the same image file name.
        /// </summary>
        public static bool AddProgram(string sName, string sProgram, bool bEnabled, XpProfile profile, IEnumerable<string> addresses = null)
        {
            if (!File.Exists(sProgram))
            {
                TheLog.WriteLine("Application {0} not found, skipping", sProgram);
                return false;
            }

            TheLog.WriteLine("Adding application rule {0} for application {1}", sName, sProgram);

            var policy = new Policy();

            var rule = new NetFwAuthorizedApplication()
            {
                Name = sName,
                ProcessImageFileName = sProgram,
                IpVersion = IpVersion.Any,
                Scope = Scope.All,
                Enabled = bEnabled,
            };
            if (addresses != null)
                rule.RemoteAddresses = string.Join(",", addresses);

            policy.ApplicationRules(profile).Add(rule);
            return true;
        }

        /// <summary>
        /// Opens a port; the XP firewall opens TCP or UDP, so Protocol.All opens both.
        /// </summary>
        public static bool AddPort(string sName, int nPort, bool bEnabled, XpProfile profile, Protocol protocol = Protocol.All, IEnumerable<string> addresses = null)
        {
            TheLog.WriteLine("Adding OpenPort rule {0} on port '{1}' ({2})", sName, nPort, protocol);

            var policy = new Policy();

            foreach (var portProtocol in ToPortProtocols(protocol))
            {
                var rule = new NetFwOpenPort()
                {
                    Name = sName,
                    Port = nPort,
                    Protocol = portProtocol,
                    IpVersion = IpVersion.Any,
                    Scope = Scope.All,
                    Enabled = bEnabled,
                };
                if (addresses != null)
                    rule.RemoteAddresses = string.Join(",", addresses);

                policy.OpenPorts(profile).Add(rule);
            }

            return true;
        }

        private static IEnumerable<Protocol> ToPortProtocols(Protocol protocol)
        {
            return protocol == Protocol.All ? new[] { Protocol.TCP, Protocol.UDP } : new[] { protocol };
        }

        /// <summary>
        /// Enables / Disables this firewall
        /// </summary>
        public static bool SetFirewallState(bool bEnabled, XpProfile profile)
        {
            TheLog.WriteLine("Setting firewall state to {0} for profile {1}", bEnabled, profile);
            var policy = new Policy();
            policy.FirewallEnabled(profile, bEnabled);
            return true;
        }

        /// <summary>
        /// IPv4-ICMP (Ping)
        /// </summary>
        public static bool AllowPingv4(XpProfile profile)
        {
            TheLog.WriteLine("Allowing Ping for ipv4");
            var policy = new Policy();
            policy.AllowInboundEchoRequest(profile, true);
            return true;
        }

        /// <summary>
        /// Removes the applications and ports of that name (ignoring case) from both profiles;
        /// built-in ports stay. Returns true even when nothing matched.
        /// </summary>
        public static bool RemoveRuleByName(string sName)
        {
            var policy = new Policy();

            var rules = policy.Rules().Where(rule => !rule.BuiltIn && string.Compare(rule.Name, sName, StringComparison.InvariantCultureIgnoreCase) == 0).ToList();
            if (rules.Count > 0)
            {
                TheLog.WriteLine("{0} Rules found matching '{1}', removing", rules.Count, sName);
                foreach (var rule in rules)
                {
                    var application = rule as NetFwAuthorizedApplication;
                    if (application != null)
                        policy.ApplicationRules(rule.Profile).Remove(application.ProcessImageFileName);
                    else
                        policy.OpenPorts(rule.Profile).Remove(rule.Port, rule.Protocol);
                }
            }

            return true;
        }

        /// <summary>
        /// Closes a port; Protocol.All closes it for TCP and UDP.
        /// </summary>
        public static bool RemoveRuleByPort(int nPort, XpProfile profile, Protocol protocol = Protocol.All)
        {
            TheLog.WriteLine("Removing OpenPort rule on port '{0}' ({1})", nPort, protocol);
            var policy = new Policy();
            foreach (var portProtocol in ToPortProtocols(protocol))
            {
                policy.OpenPorts(profile).Remove(nPort, portProtocol);
            }

            return true;
        }

        public static bool RemoveRuleByProgram(string sProgram, XpProfile profile)
        {
            TheLog.WriteLine("Removing application rule for application {0}", sProgram);
            var policy = new Policy();
            policy.ApplicationRules(profile).Remove(sProgram);
            return true;
        }

        /// <summary>
        /// Without addresses the scope is any remote address, as VistaFirewall.SetGroup does.
        /// </summary>
        public static bool EnableRemoteAdmin(XpProfile profile, IEnumerable<string> addresses = null)
        {
            TheLog.WriteLine("Enabling remote admin for profile {0}", profile);
            var policy = new Policy();
            var settings = policy.RemoteAdminSettings(profile);
            settings.RemoteAddresses = addresses != null ? string.Join(",", addresses) : "*";
            settings.Enabled = true;
            return true;
        }

        /// <summary>
        /// Enables one of the XP firewall's services (file and printer sharing, UPnP, remote
        /// desktop); remote admin goes through EnableRemoteAdmin.
        /// </summary>
        public static bool EnableService(ServiceType serviceType, XpProfile profile, IEnumerable<string> addresses = null)
        {
            TheLog.WriteLine("Enabling service '{0}' for Profile {1}", serviceType, profile);
            var policy = new Policy();
            var service = policy.Services(profile).Item((NetFwTypeLib.NET_FW_SERVICE_TYPE_)serviceType);
            service.RemoteAddresses = addresses != null ? string.Join(",", addresses) : "*";
            service.Enabled = true;
            return true;
        }
    }
}

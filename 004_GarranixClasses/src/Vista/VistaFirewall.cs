/*
 * Adds, removes and toggles Vista-style firewall rules. Each method creates its own Policy, so
 * every call works on a fresh COM policy object and nothing is cached between calls. The add
 * methods first remove every rule with the same name, so calling them again replaces a rule rather
 * than duplicating it. Apart from AddProgram's missing-file case and SetGroup, these methods
 * return true once they finish, and real failures surface as exceptions from the COM layer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;

namespace Garranix.Classes.Vista
{
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
    public static class VistaFirewall
    {
        public static VistaProfile ActiveProfiles()
        {
            var policy = new Policy();
            return policy.CurrentProfileType;
        }

        /// <summary>
        /// Adds a port to the Windows firewall
        /// </summary>
        /// <param name="sName">Name for port</param>
        /// <param name="nPort">Port to accept incoming for</param>
        public static bool AddPort(string sName, int nPort, bool bEnabled, VistaProfile profile, Protocol protocol = Protocol.All, IEnumerable<string> addresses = null)
        {
            // Removing by name first means the TCP/UDP pair created for Protocol.All is replaced
            // as a pair on the next call.
            RemoveRuleByName(sName);
            TheLog.WriteLine("Adding OpenPort rule {0} on port '{1}'", sName, nPort);

            var policy = new Policy();

            // A rule with local ports takes TCP or UDP only, so Protocol.All adds one rule for each.
            foreach (var portProtocol in protocol == Protocol.All ? new[] { Protocol.TCP, Protocol.UDP } : new[] { protocol })
            {
                // LocalPorts is text, so for example port 3389 becomes "3389".
                var rule = new NetFwRule()
                {
                    Protocol = portProtocol,
                    Name = sName,
                    Description = "",
                    LocalPorts = "" + nPort,
                    Direction = RuleDirection.In,
                    Profile = profile,
                    Action = Action.Allow,
                    Enabled = bEnabled,
                };

                if (addresses != null)
                    rule.RemoteAddresses = string.Join(",", addresses);

                policy.Rules.Add(rule);
            }

            return true;
        }

        /// <summary>
        /// Adds an application to the Windows firewall
        /// </summary>
        /// <param name="sName">Name for rule</param>
        /// <param name="sProgram">Executable to add (full path)</param>
        public static bool AddProgram(string sName, string sProgram, bool bEnabled, VistaProfile profile, Protocol protocol = Protocol.All, IEnumerable<string> addresses = null)
        {
            // This check runs before the old rule is removed, so a missing executable leaves any
            // existing rule of that name in place.
            if (!File.Exists(sProgram))
            {
                TheLog.WriteLine("Application {0} not found, skipping", sProgram);
                return false;
            }

            RemoveRuleByName(sName);

            var policy = new Policy();

            TheLog.WriteLine("Adding application rule {0} for application {1}", sName, sProgram);

            var rule = new NetFwRule()
            {
                Protocol = protocol,
                Name = sName,
                Description = "",
                ApplicationName = sProgram,
                Direction = RuleDirection.In,
                Profile = profile,
                Action = Action.Allow,
                Enabled = bEnabled,
            };
            if (addresses != null)
                rule.RemoteAddresses = string.Join(",", addresses);

            policy.Rules.Add(rule);
            return true;
        }

        /// <summary>
        /// IPv4-ICMP (Ping)
        /// </summary>
        public static bool AllowPingv4(string sName, VistaProfile profile, IEnumerable<string> addresses = null)
        {
            RemoveRuleByName(sName);
            TheLog.WriteLine("Allowing Ping for ipv4");

            var policy = new Policy();

            // Type 8 with any code is the ICMPv4 echo request, so this rule admits incoming pings.
            var rule = new NetFwRule()
            {
                Protocol = Protocol.ICMP,
                Name = sName,
                Description = "",
                IcmpTypesAndCodes = "8:*",
                Profile = profile,
                Direction = RuleDirection.In,
                Action = Action.Allow,
                Enabled = true
            };

            if (addresses != null)
                rule.RemoteAddresses = string.Join(",", addresses);

            policy.Rules.Add(rule);
            return true;
        }

        /// <summary>
        /// IPv6-ICMP (Ping)
        /// </summary>
        public static bool AllowPingv6(string sName, VistaProfile profile, IEnumerable<string> addresses = null)
        {
            RemoveRuleByName(sName);
            TheLog.WriteLine("Allowing Ping for ipv6");

            var policy = new Policy();

            // Type 128 is the ICMPv6 echo request.
            var rule = new NetFwRule()
            {
                Protocol = Protocol.IPv6_ICMP,
                Name = sName,
                IcmpTypesAndCodes = "128:*",
                Action = Action.Allow,
                Profile = profile,
                Enabled = true
            };

            if (addresses != null)
                rule.RemoteAddresses = string.Join(",", addresses);

            policy.Rules.Add(rule);
            return true;
        }


        public static bool RemoveRuleByName(string sName)
        {
            var policy = new Policy();

            // Names are matched ignoring case. The count decides how many Remove calls follow, one
            // per match, because a Protocol.All port leaves two rules under one name.
            int nRules = policy.Rules.Count(rule => string.Compare(rule.Name, sName, StringComparison.InvariantCultureIgnoreCase) == 0);
            if (nRules > 0)
            {
                TheLog.WriteLine("{0} Rules found matching '{1}', removing", nRules, sName);
                for (var i = 0; i < nRules; i++)
                {
                    policy.Rules.Remove(sName);
                }
            }

            // Returns true whether or not any rule matched.
            return true;
        }

        /// <summary>
        /// Enables / Disables this firewall
        /// </summary>
        public static bool SetFirewallState(bool bEnabled, VistaProfile profile)
        {
            TheLog.WriteLine("Setting firewall state to {0}", bEnabled);
            var policy = new Policy();
            // Policy.FirewallEnabled splits the flags and sets each profile separately.
            policy.FirewallEnabled(profile, bEnabled);
            return true;
        }

        /// <summary>
        /// Enables/Disables all rules within a group
        /// </summary>
        public static bool SetGroup(string sGroupName, bool bEnabled, VistaProfile profiles, IEnumerable<string> addresses = null)
        {
            // The addresses are copied once into a list, so the caller's sequence is enumerated
            // only a single time however many profiles follow.
            var addressList = addresses != null ? new List<string>(addresses) : null;
            // All stops at the first profile with no matching rules: later profiles are left
            // unchanged and the result is false.
            var allSuccessful = Tools.GetProfiles(profiles).All(profile => SetGroup2(sGroupName, bEnabled, profile, addressList));
            
            return allSuccessful;
        }

        private static bool SetGroup2(string sGroupName, bool bEnabled, VistaProfile profile, List<string> addresses = null)
        {
            var bSuccess = false;

            var policy = new Policy();
            foreach (NetFwRule rule in policy.Rules)
            {
                // A rule matches when its group name equals the requested one ignoring case and
                // its profile flags include this profile.
                if (rule.GroupName.Equals(sGroupName, StringComparison.InvariantCultureIgnoreCase) && rule.Profile.HasFlag1(profile))
                {
                    if (addresses != null)
                    {
                        rule.RemoteAddresses = string.Join(",", addresses);
                    }
                    else
                    {
                        // Without addresses the scope is reset to "*", any remote address, so
                        // enabling a group also clears an earlier address restriction.
                        rule.RemoteAddresses = "*";
                    }
                    rule.Enabled = bEnabled;
                    // Becomes true once at least one rule matches; a group with no rules in this
                    // profile returns false.
                    bSuccess = true;
                }
            }

            if (bSuccess)
                TheLog.WriteLine("Set group '{0}' state to '{1}' for profile '{2}'", sGroupName, bEnabled, profile);

            return bSuccess;
        }

        public static List<IVistaRule> GetRules()
        {
            var list = new List<IVistaRule>();

            var policy = new Policy();
            var rules = policy.Rules;
            list.AddRange(rules);

            return list;
        }
    }
}

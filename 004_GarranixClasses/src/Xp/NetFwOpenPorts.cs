/*
 * Read-only snapshot of one XP profile's globally open ports, each wrapped with the profile it
 * came from. The list is filled once at construction, while Add and Remove act on the live COM
 * collection. Their effect therefore does not show in this snapshot, and a fresh instance is
 * needed to see it.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using NetFwTypeLib;

namespace Garranix.Classes.Xp
{
    internal class NetFwOpenPorts : ReadOnlyCollection<NetFwOpenPort>
    {
        private INetFwOpenPorts _rules;
        private XpProfile _profile;

        public NetFwOpenPorts(INetFwOpenPorts rules, XpProfile profile)
            : base(RulesToList(rules, profile))
        {
            _rules = rules;
            _profile = profile;
        }

        public void Add(NetFwOpenPort rule)
        {
            _rules.Add(rule._rule);
        }

        public void Remove(int nPort, Protocol protocol)
        {
            // Ports are removed by number and protocol, with Protocol cast numerically to the COM
            // type.
            _rules.Remove(nPort, (NET_FW_IP_PROTOCOL_)protocol);
        }

        private static IList<NetFwOpenPort> RulesToList(INetFwOpenPorts rules, XpProfile profile)
        {
            var l = new List<NetFwOpenPort>(rules.Count);
            foreach (INetFwOpenPort rule in rules)
            {
                l.Add(new NetFwOpenPort(rule, profile));
            }

            return l;
        }
    }
}

/*
 * Snapshots the firewall's rule collection as a read-only list of NetFwRule wrappers taken at
 * construction, while Add and Remove act on the live COM collection. The snapshot is never
 * refreshed, so a Rules object does not list the rules it added and still lists those it removed.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Garranix.Classes.Vista
{
    internal class Rules : ReadOnlyCollection<NetFwRule>
    {
        private NetFwTypeLib.INetFwRules _rules;

        public Rules(NetFwTypeLib.INetFwRules rules)
            : base(RulesToList(rules))
        {
            _rules = rules;
        }

        public void Add(NetFwRule rule)
        {
            _rules.Add(rule._rule);
        }

        /// <summary>
        /// Removes one rule of that name per call.
        /// </summary>
        public void Remove(string sName)
        {
            _rules.Remove(sName);
        }

        private static IList<NetFwRule> RulesToList(NetFwTypeLib.INetFwRules rules)
        {
            var l = new List<NetFwRule>(rules.Count);
            foreach (NetFwTypeLib.INetFwRule rule in rules)
            {
                l.Add(new NetFwRule(rule));
            }

            return l;
        }
    }
}

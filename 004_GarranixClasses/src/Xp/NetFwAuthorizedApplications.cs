/*
 * Applies the same pattern to XP's authorized applications for one profile. The base list is a
 * snapshot of wrappers built at construction, each tagged with the profile it was read from. Add
 * and Remove act on the live COM collection and leave the snapshot unchanged.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using NetFwTypeLib;

namespace Garranix.Classes.Xp
{
    internal class NetFwAuthorizedApplications : ReadOnlyCollection<NetFwAuthorizedApplication>
    {
        private INetFwAuthorizedApplications _rules;
        private XpProfile _profile;

        public NetFwAuthorizedApplications(INetFwAuthorizedApplications rules, XpProfile profile)
            : base(RulesToList(rules, profile))
        {
            _rules = rules;
            _profile = profile;
        }

        public void Add(NetFwAuthorizedApplication rule)
        {
            _rules.Add(rule._rule);
        }

        public void Remove(string sProcessImageFileName)
        {
            // Applications are removed by image file name, not by name.
            _rules.Remove(sProcessImageFileName);
        }

        private static IList<NetFwAuthorizedApplication> RulesToList(INetFwAuthorizedApplications rules, XpProfile profile)
        {
            var l = new List<NetFwAuthorizedApplication>(rules.Count);
            foreach (INetFwAuthorizedApplication rule in rules)
            {
                // The profile tag lets XpFirewall.RemoveRuleByName remove each match from the
                // collection of the profile it came from.
                l.Add(new NetFwAuthorizedApplication(rule, profile));
            }

            return l;
        }
    }
}

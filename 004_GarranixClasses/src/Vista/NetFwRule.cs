/*
 * Exposes a Windows Firewall rule (INetFwRule) through IVistaRule, turning the firewall's numeric
 * protocol, profile, direction and action into this assembly's enums by plain casts. A NetFwRule
 * either wraps a rule object read from the firewall's collection or, through the parameterless
 * constructor, a new COM rule that reaches the firewall only when Rules.Add passes its _rule to
 * the collection. Direction and Action are public on the class but are not on IVistaRule, so code
 * that holds only the interface cannot set them.
 */
using Microsoft.VisualBasic;

namespace Garranix.Classes.Vista
{
    public interface IVistaRule
    {
        string Name { get; set; }
        string Description { get; set; }
        string ApplicationName { get; set; }
        string LocalPorts { get; set; }
        string RemoteAddresses { get; set; }
        string IcmpTypesAndCodes { get; set; }
        Protocol Protocol { get; set; }
        VistaProfile Profile { get; set; }
        bool Enabled { get; set; }
        string GroupName { get; }
    }

    /// <summary>
    /// Every property writes straight through to the COM rule, in the order the caller sets them
    /// (the firewall checks ports and ICMP types against the protocol already set).
    /// </summary>
    internal class NetFwRule : IVistaRule
    {
        /// <summary>
        /// Internal so Rules.Add can pass this COM object itself to INetFwRules.Add.
        /// </summary>
        internal NetFwTypeLib.INetFwRule _rule;

        public string Name
        {
            get { return _rule.Name; }
            set { _rule.Name = value; }
        }

        public string Description
        {
            get { return _rule.Description; }
            set { _rule.Description = value; }
        }

        public string ApplicationName
        {
            get { return _rule.ApplicationName; }
            set { _rule.ApplicationName = value; }
        }

        public string LocalPorts
        {
            get { return _rule.LocalPorts; }
            set { _rule.LocalPorts = value; }
        }

        public string RemoteAddresses
        {
            get { return _rule.RemoteAddresses; }
            set { _rule.RemoteAddresses = value; }
        }

        public string IcmpTypesAndCodes
        {
            get { return _rule.IcmpTypesAndCodes; }
            set { _rule.IcmpTypesAndCodes = value; }
        }

        public Protocol Protocol
        {
            get { return (Protocol)_rule.Protocol; }
            // Any protocol number passes both ways unchecked; a number the enum does not name,
            // such as 47, reads back as an unnamed Protocol value.
            set { _rule.Protocol = (int)value; }
        }

        public RuleDirection Direction
        {
            get { return (RuleDirection)_rule.Direction; }
            set { _rule.Direction = (NetFwTypeLib.NET_FW_RULE_DIRECTION_)value; }
        }

        public VistaProfile Profile
        {
            get { return (VistaProfile)_rule.Profiles; }
            // Flags are passed as one mask: Private | Public is 6, which sets both of those
            // profiles on the rule in one write.
            set { _rule.Profiles = (int)value; }
        }

        public Action Action
        {
            get { return (Action)_rule.Action; }
            set { _rule.Action = (NetFwTypeLib.NET_FW_ACTION_)value; }
        }

        public bool Enabled
        {
            get { return _rule.Enabled; }
            set { _rule.Enabled = value; }
        }

        /// <summary>"" for a rule without a group, so callers can compare it directly.</summary>
        public string GroupName
        {
            get { return _rule.Grouping ?? ""; }
        }

        /// <summary>
        /// Setters then write to this same COM object rather than to a copy.
        /// </summary>
        public NetFwRule(NetFwTypeLib.INetFwRule rule)
        {
            _rule = rule;
        }

        public NetFwRule()
        {
            // The rule built here is only in memory until it is added to a Rules collection.
            _rule = (NetFwTypeLib.INetFwRule)Interaction.CreateObject("HNetCfg.FWRule");
        }
    }
}

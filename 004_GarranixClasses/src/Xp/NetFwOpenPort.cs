/*
 * Wraps an XP firewall open port (INetFwOpenPort) behind IXpRule, casting the COM IP version,
 * scope and protocol values to this assembly's enums. Profile is the only state not kept in the
 * COM object. It records which profile's collection the port was read from, and
 * XpFirewall.RemoveRuleByName uses it with Port and Protocol to close the port in that profile.
 * XpFirewall.AddPort builds new ports with the parameterless constructor and adds one per
 * protocol.
 */
using Microsoft.VisualBasic;
using NetFwTypeLib;

namespace Garranix.Classes.Xp
{
    /// <summary>
    /// What the XP rule kinds (open ports and authorized applications) have in common; Profile
    /// tells which profile's collection the rule was read from.
    /// </summary>
    internal interface IXpRule
    {
        string Name { get; set; }
        string RemoteAddresses { get; set; }
        bool Enabled { get; set; }
        XpProfile Profile { get; set; }
        Protocol Protocol { get; set; }
        int Port { get; set; }
        bool BuiltIn { get; }
    }

    internal class NetFwOpenPort : IXpRule
    {
        internal INetFwOpenPort _rule;

        public string Name
        {
            get { return _rule.Name; }
            set { _rule.Name = value; }
        }

        public IpVersion IpVersion
        {
            get { return (IpVersion)_rule.IpVersion; }
            set { _rule.IpVersion = (NET_FW_IP_VERSION_)value; }
        }

        public Scope Scope
        {
            get { return (Scope)_rule.Scope; }
            set { _rule.Scope = (NET_FW_SCOPE_)value; }
        }

        public string RemoteAddresses
        {
            get { return _rule.RemoteAddresses; }
            set { _rule.RemoteAddresses = value; }
        }

        public bool Enabled
        {
            get { return _rule.Enabled; }
            set { _rule.Enabled = value; }
        }

        /// <summary>TCP or UDP; the XP firewall opens no port for any other protocol.</summary>
        public Protocol Protocol
        {
            get { return (Protocol)_rule.Protocol; }
            set { _rule.Protocol = (NET_FW_IP_PROTOCOL_)value; }
        }

        public int Port
        {
            get { return _rule.Port; }
            set { _rule.Port = value; }
        }

        public bool BuiltIn
        {
            get { return _rule.BuiltIn; }
        }

        /// <summary>
        /// The parameterless constructor leaves this at its default, Domain (0); only the wrapping
        /// constructor sets it.
        /// </summary>
        public XpProfile Profile { get; set; }

        public NetFwOpenPort(INetFwOpenPort rule, XpProfile profile)
        {
            _rule = rule;
            Profile = profile;
        }

        public NetFwOpenPort()
        {
            // The new port is not in the firewall until XpFirewall.AddPort adds it to a profile's
            // open ports.
            _rule = (INetFwOpenPort)Interaction.CreateObject("HNetCfg.FWOpenPort");
        }
    }
}

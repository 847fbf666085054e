/*
 * Adapts an XP authorized-application COM object to the IXpRule interface. Name, image path, IP
 * version, scope, remote addresses and enabled state read and write the COM object directly, with
 * enums cast numerically, while the profile is held only in this wrapper. An application rule has
 * no protocol or port of its own: Protocol reports All, Port reports -1, both setters throw
 * NotSupportedException, and BuiltIn is always false.
 */
using System;
using NetFwTypeLib;

namespace Garranix.Classes.Xp
{
    // http://msdn.microsoft.com/library/default.asp?url=/library/en-us/ics/clearing/dcom/netfwapis/in_netfwauthorizedapplication_properties.asp
    
    internal class NetFwAuthorizedApplication : IXpRule
    {
        internal INetFwAuthorizedApplication _rule;

        public string Name
        {
            get { return _rule.Name; }
            set { _rule.Name = value; }
        }

        public string ProcessImageFileName
        {
            get { return _rule.ProcessImageFileName; }
            set { _rule.ProcessImageFileName = value; }
        }

        public IpVersion IpVersion
        {
            get { return (IpVersion) _rule.IpVersion; }
            set { _rule.IpVersion = (NET_FW_IP_VERSION_)value; }
        }

        public Scope Scope
        {
            get
            {
                return (Scope)_rule.Scope;
            }
            set
            {
                _rule.Scope = (NET_FW_SCOPE_) value;
            }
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

        /// <summary>
        /// This value lives on the wrapper and is never written to the COM object. The
        /// parameterless constructor leaves it at the enum's default value.
        /// </summary>
        public XpProfile Profile { get; set; }
        public Protocol Protocol { get { return Protocol.All; } set { throw new NotSupportedException(); } }
        public int Port { get { return -1; } set { throw new NotSupportedException(); } }
        public bool BuiltIn
        {
            get
            {
                return false;
            }
        }

        public NetFwAuthorizedApplication(INetFwAuthorizedApplication rule, XpProfile profile)
        {
            _rule = rule;
            Profile = profile;
        }

        public NetFwAuthorizedApplication()
        {
            // Creates a new standalone COM application object; Profile is not set here.
            _rule = (INetFwAuthorizedApplication)Microsoft.VisualBasic.Interaction.CreateObject("HNetCfg.FwAuthorizedApplication");
        }
    }
}

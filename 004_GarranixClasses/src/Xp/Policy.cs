/*
 * Wraps the XP firewall manager COM object created from the HNetCfg.FwMgr ProgID. Every
 * per-profile call looks the profile up again through LocalPolicy.GetProfileByType, casting
 * XpProfile numerically to the COM profile type, and then reads or sets one setting on it, mostly
 * ICMP permissions. Rule collections are wrapped in the XP rule classes, and Rules merges
 * application and port rules from both XP profiles into one list.
 */
using System;
using System.Collections.Generic;

using NetFwTypeLib;

namespace Garranix.Classes.Xp
{
    internal class Policy
    {
        private readonly INetFwMgr _fwmgr;

        public INetFwServices Services(XpProfile profile)
        {
            // Fetches the profile afresh on every call rather than reusing GetProfile's result.
            return _fwmgr.LocalPolicy.GetProfileByType((NET_FW_PROFILE_TYPE_)profile).Services;
        }

        public INetFwProfile GetProfile(XpProfile profile)
        {
            return _fwmgr.LocalPolicy.GetProfileByType((NET_FW_PROFILE_TYPE_)profile);
        }   

        public XpProfile CurrentProfileType
        {
            get
            {
                return (XpProfile)_fwmgr.CurrentProfileType;
            }
        }

        public void AllowInboundEchoRequest(XpProfile profile, bool bAllow)
        {
            // Allowing inbound echo requests is what lets this profile answer pings.
            GetProfile(profile).IcmpSettings.AllowInboundEchoRequest = bAllow;
        }

        public void AllowInboundMaskRequest(XpProfile profile, bool bAllow)
        {
            GetProfile(profile).IcmpSettings.AllowInboundMaskRequest = bAllow;
        }

        public void AllowInboundRouterRequest(XpProfile profile, bool bAllow)
        {
            GetProfile(profile).IcmpSettings.AllowInboundRouterRequest = bAllow;
        }

        public void AllowInboundTimestampRequest(XpProfile profile, bool bAllow)
        {
            GetProfile(profile).IcmpSettings.AllowInboundTimestampRequest = bAllow;
        }

        public void AllowOutboundDestinationUnreachable(XpProfile profile, bool bAllow)
        {
            GetProfile(profile).IcmpSettings.AllowOutboundDestinationUnreachable = bAllow;
        }

        public void AllowOutboundPacketTooBig(XpProfile profile, bool bAllow)
        {
            GetProfile(profile).IcmpSettings.AllowOutboundPacketTooBig = bAllow;
        }

        public void AllowOutboundParameterProblem(XpProfile profile, bool bAllow)
        {
            GetProfile(profile).IcmpSettings.AllowOutboundParameterProblem = bAllow;
        }

        public void AllowOutboundSourceQuench(XpProfile profile, bool bAllow)
        {
            GetProfile(profile).IcmpSettings.AllowOutboundSourceQuench = bAllow;
        }

        public void AllowOutboundTimeExceeded(XpProfile profile, bool bAllow)
        {
            GetProfile(profile).IcmpSettings.AllowOutboundTimeExceeded = bAllow;
        }

        public void AllowRedirect(XpProfile profile, bool bAllow)
        {
            GetProfile(profile).IcmpSettings.AllowRedirect = bAllow;
        }

        public void FirewallEnabled(XpProfile profile, bool bAllow)
        {
            GetProfile(profile).FirewallEnabled = bAllow;
        }

        public Policy()
        {
            _fwmgr = (INetFwMgr)Microsoft.VisualBasic.Interaction.CreateObject("HNetCfg.FwMgr");
        }

        public INetFwRemoteAdminSettings RemoteAdminSettings(XpProfile profile)
        {
            return GetProfile(profile).RemoteAdminSettings;
        }

        public void IsIcmpTypeAllowed(NET_FW_IP_VERSION_ ipVersion, string sLocalAddress, IcmpType type, out bool bAllowed, out bool bRestricted)
        {
            object oAllowed;
            object oRestricted;

            // The ICMP type is narrowed to a byte. The COM call returns both answers as objects,
            // which are then unboxed to bool.
            _fwmgr.IsIcmpTypeAllowed(ipVersion, sLocalAddress, (byte)type, out oAllowed, out oRestricted);

            bAllowed = (bool)oAllowed;
            bRestricted = (bool)oRestricted;
        }


        public void IsPortAllowed(string imageFileName, IpVersion ipVersion, int nPortNumber, string sLocalAddress, Protocol ipProtocol, out bool bAllowed, out bool bRestricted)
        {
            object oAllowed;
            object oRestricted;

            // Follows the same pattern as IsIcmpTypeAllowed: enums are cast numerically and the
            // two object results are unboxed to bool.
            _fwmgr.IsPortAllowed(imageFileName, (NET_FW_IP_VERSION_)ipVersion, nPortNumber, sLocalAddress, (NET_FW_IP_PROTOCOL_)ipProtocol, out oAllowed, out oRestricted);

            bAllowed = (bool)oAllowed;
            bRestricted = (bool)oRestricted;
        }

        public void RestoreDefaults()
        {
            // Resets the whole firewall configuration to its defaults, not just one profile.
            _fwmgr.RestoreDefaults();
        }

        public NetFwAuthorizedApplications ApplicationRules(XpProfile profile)
        {
            // Each call builds a new snapshot wrapper and tags every entry with the profile it was
            // read from.
            return new NetFwAuthorizedApplications(GetProfile(profile).AuthorizedApplications, profile);
        }

        public NetFwOpenPorts OpenPorts(XpProfile profile)
        {
            return new NetFwOpenPorts(GetProfile(profile).GloballyOpenPorts, profile);
        }

        public List<IXpRule> Rules()
        {
            var res = new List<IXpRule>();

            // Application rules are listed Domain then Standard, and port rules Standard then
            // Domain. Each entry carries its profile, so a rule present in both profiles appears
            // twice.
            res.AddRange(ApplicationRules(XpProfile.Domain));
            res.AddRange(ApplicationRules(XpProfile.Standard));

            res.AddRange(OpenPorts(XpProfile.Standard));
            res.AddRange(OpenPorts(XpProfile.Domain));

            return res;
        }
    }
}

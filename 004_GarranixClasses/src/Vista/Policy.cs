/*
 * Wraps the Vista-and-later firewall policy COM object created from the HNetCfg.FwPolicy2 ProgID,
 * exposing rules, service restrictions, per-profile settings and rule-group operations.
 * VistaProfile and Action are cast straight to the COM enums, so their numeric values must match.
 * Each read of Rules builds a fresh wrapper over the live collection, and each Policy instance
 * owns its own COM object.
 */
using System;
using System.Collections.Generic;

namespace Garranix.Classes.Vista
{
    internal class Policy
    {
        private readonly NetFwTypeLib.INetFwPolicy2 _fwPolicy2;

        public Rules Rules
        {
            get
            {
                return new Rules(_fwPolicy2.Rules);
            }
        }

        public ServiceRestriction ServiceRestriction
        {
            get
            {
                return new ServiceRestriction(_fwPolicy2.ServiceRestriction);
            }
        }

        public void BlockAllInboundTraffic(VistaProfile profile, bool bEnabled)
        {
            _fwPolicy2.set_BlockAllInboundTraffic((NetFwTypeLib.NET_FW_PROFILE_TYPE2_)profile, bEnabled);
        }

        public VistaProfile CurrentProfileType
        {
            get
            {
                return (VistaProfile)_fwPolicy2.CurrentProfileTypes;
            }
        }

        public void DefaultInboundAction(VistaProfile profile, Action action)
        {
            _fwPolicy2.set_DefaultInboundAction((NetFwTypeLib.NET_FW_PROFILE_TYPE2_)profile, (NetFwTypeLib.NET_FW_ACTION_)action);
        }

        public void DefaultOutboundAction(VistaProfile profile, Action action)
        {
            _fwPolicy2.set_DefaultOutboundAction((NetFwTypeLib.NET_FW_PROFILE_TYPE2_)profile, (NetFwTypeLib.NET_FW_ACTION_)action);
        }

        public void ExcludedInterfaces(VistaProfile profile, string[] data)
        {
            _fwPolicy2.set_ExcludedInterfaces((NetFwTypeLib.NET_FW_PROFILE_TYPE2_)profile, data);
        }        

        /// <summary>
        /// The firewall takes one profile type per call, so each profile of the flags is set in turn.
        /// </summary>
        public void FirewallEnabled(VistaProfile profile, bool bEnabled)
        {
            foreach (var singleProfile in Tools.GetProfiles(profile))
                _fwPolicy2.set_FirewallEnabled((NetFwTypeLib.NET_FW_PROFILE_TYPE2_)singleProfile, bEnabled);
        }

        public void NotificationsDisabled(VistaProfile profile, bool data)
        {
            _fwPolicy2.set_NotificationsDisabled((NetFwTypeLib.NET_FW_PROFILE_TYPE2_)profile, data);
        }

        public void UnicastResponsesToMulticastBroadcastDisabled(VistaProfile profile, bool data)
        {
            _fwPolicy2.set_UnicastResponsesToMulticastBroadcastDisabled((NetFwTypeLib.NET_FW_PROFILE_TYPE2_)profile, data);
        }

        public IEnumerable<string> Groups
        {
            get
            {
                // Collects distinct group names in first-seen order. The comparison is exact, so
                // names that differ only in case are kept as separate entries.
                var l = new List<string>();
                foreach (var rule in Rules)
                {
                    if (!l.Contains(rule.GroupName))
                        l.Add(rule.GroupName);
                }

                return l;
            }
        }

        public Policy()
        {
            // Construction throws InvalidOperationException on anything older than NT 6.0, so
            // callers must check the OS version before creating a Policy.
            var isVista = System.Environment.OSVersion.Version >= new Version("6.0.0") && System.Environment.OSVersion.Platform == System.PlatformID.Win32NT;
            if (!isVista)
                throw new InvalidOperationException("This class is designed only for Windows Vista and higher.");

            _fwPolicy2 = (NetFwTypeLib.INetFwPolicy2)Microsoft.VisualBasic.Interaction.CreateObject("HNetCfg.FwPolicy2");
        }        

        public void EnableRuleGroup(VistaProfile profile, string sGroupName, bool bEnable)
        {
            // The profile is passed as a plain int bitmask here, so one call can cover several
            // profiles, unlike FirewallEnabled.
            _fwPolicy2.EnableRuleGroup((int)profile, sGroupName, bEnable);
        }

        public void IsRuleGroupEnabled(VistaProfile profile, string sGroupName)
        {
            _fwPolicy2.IsRuleGroupEnabled((int)profile, sGroupName);
        }
    }
}

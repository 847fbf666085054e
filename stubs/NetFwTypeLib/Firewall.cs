// Stands in for the Windows Firewall itself (the COM classes of hnetcfg.dll behind HNetCfg.FwMgr, HNetCfg.FWOpenPort
// and HNetCfg.FwAuthorizedApplication). Microsoft.VisualBasic's CreateObject finds these classes by their ProgID. One
// firewall state per process: the XP profiles (Domain, Standard) with their ports, applications, services, ICMP and
// remote-admin settings, so that what one call adds the next one sees. The Vista classes (FwPolicy2, FWRule) are not
// stood in for: 004's Vista path stops at its own platform check before it creates them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace NetFwTypeLib
{
    /// <summary>
    /// Each profile sits in FirewallState.XpProfiles at the index of its enum value, Domain 0 and
    /// Standard 1, which is how GetProfileByType picks it, and RestoreDefaults swaps in two fresh
    /// profiles. The AuthorizedApplications, GloballyOpenPorts and Services wrappers are made anew
    /// on each get but change the profile's own lists, and their enumerators walk a copy, so an
    /// entry can be removed while enumerating. IsPortAllowed looks first for an enabled open port
    /// of that number and protocol, then for an enabled program of that image name.
    /// </summary>
    internal static class FirewallState
    {
        internal static FwProfile[] XpProfiles;

        static FirewallState()
        {
            Reset();
        }

        internal static void Reset()
        {
            XpProfiles = new[] { new FwProfile(NET_FW_PROFILE_TYPE_.NET_FW_PROFILE_DOMAIN), new FwProfile(NET_FW_PROFILE_TYPE_.NET_FW_PROFILE_STANDARD) };
        }
    }

    /// <summary>Remote scope as XP keeps it: a scope of All is "*", any address list makes the scope Custom.</summary>
    public class FwScoped
    {
        private NET_FW_SCOPE_ _scope = NET_FW_SCOPE_.NET_FW_SCOPE_ALL;
        private string _remoteAddresses = "*";

        public NET_FW_IP_VERSION_ IpVersion { get; set; } = NET_FW_IP_VERSION_.NET_FW_IP_VERSION_ANY;
        public bool Enabled { get; set; }

        public NET_FW_SCOPE_ Scope
        {
            get { return _scope; }
            set
            {
                if (value == NET_FW_SCOPE_.NET_FW_SCOPE_CUSTOM || value == NET_FW_SCOPE_.NET_FW_SCOPE_MAX)
                    throw new ArgumentException("A custom scope is set through RemoteAddresses");
                _scope = value;
                _remoteAddresses = value == NET_FW_SCOPE_.NET_FW_SCOPE_ALL ? "*" : "LocalSubnet";
            }
        }

        public string RemoteAddresses
        {
            get { return _remoteAddresses; }
            set
            {
                if (string.IsNullOrEmpty(value))
                    throw new ArgumentException("RemoteAddresses is empty");
                _remoteAddresses = value;
                _scope = value == "*" ? NET_FW_SCOPE_.NET_FW_SCOPE_ALL
                    : string.Equals(value, "LocalSubnet", StringComparison.OrdinalIgnoreCase) ? NET_FW_SCOPE_.NET_FW_SCOPE_LOCAL_SUBNET
                    : NET_FW_SCOPE_.NET_FW_SCOPE_CUSTOM;
            }
        }
    }

    [ProgId("HNetCfg.FwMgr")]
    public class NetFwMgrClass : INetFwMgr, INetFwPolicy
    {
        public INetFwPolicy LocalPolicy { get { return this; } }
        /// <summary>
        /// Always Standard here, whereas the Windows Firewall reports the profile in effect, which
        /// is Domain on a machine connected to its domain network.
        /// </summary>
        public NET_FW_PROFILE_TYPE_ CurrentProfileType { get { return NET_FW_PROFILE_TYPE_.NET_FW_PROFILE_STANDARD; } }
        public INetFwProfile CurrentProfile { get { return GetProfileByType(CurrentProfileType); } }

        public INetFwProfile GetProfileByType(NET_FW_PROFILE_TYPE_ profileType)
        {
            if (profileType == NET_FW_PROFILE_TYPE_.NET_FW_PROFILE_CURRENT)
                profileType = CurrentProfileType;
            if (profileType != NET_FW_PROFILE_TYPE_.NET_FW_PROFILE_DOMAIN && profileType != NET_FW_PROFILE_TYPE_.NET_FW_PROFILE_STANDARD)
                throw new ArgumentException("Unknown profile type " + profileType);
            return FirewallState.XpProfiles[(int)profileType];
        }

        public void RestoreDefaults()
        {
            FirewallState.Reset();
        }

        /// <summary>Allowed when the firewall is off, or an enabled open port or program lets it in; restricted when that scope is not All.</summary>
        public void IsPortAllowed(string imageFileName, NET_FW_IP_VERSION_ ipVersion, int portNumber, string localAddress, NET_FW_IP_PROTOCOL_ ipProtocol, out object allowed, out object restricted)
        {
            // ipVersion and localAddress play no part in the answer here, and a localAddress given
            // with ipVersion Any is not rejected; the Windows Firewall takes both into account and
            // requires a specific IP version when a local address is given.
            var profile = (FwProfile)CurrentProfile;
            FwScoped match = profile.Ports.FirstOrDefault(p => p.Enabled && p.Port == portNumber && p.Protocol == ipProtocol);
            if (match == null && imageFileName != null)
                match = profile.Applications.FirstOrDefault(a => a.Enabled && string.Equals(a.ProcessImageFileName, imageFileName, StringComparison.OrdinalIgnoreCase));
            allowed = !profile.FirewallEnabled || match != null;
            restricted = profile.FirewallEnabled && match != null && match.Scope != NET_FW_SCOPE_.NET_FW_SCOPE_ALL;
        }

        public void IsIcmpTypeAllowed(NET_FW_IP_VERSION_ ipVersion, string localAddress, byte type, out object allowed, out object restricted)
        {
            var profile = (FwProfile)CurrentProfile;
            var icmp = profile.IcmpSettings;
            bool bAllowed;
            switch (type)
            {
                case 3: bAllowed = icmp.AllowOutboundDestinationUnreachable; break;
                case 4: bAllowed = icmp.AllowOutboundSourceQuench; break;
                case 5: bAllowed = icmp.AllowRedirect; break;
                case 8: bAllowed = icmp.AllowInboundEchoRequest; break;
                case 10: bAllowed = icmp.AllowInboundRouterRequest; break;
                case 11: bAllowed = icmp.AllowOutboundTimeExceeded; break;
                case 12: bAllowed = icmp.AllowOutboundParameterProblem; break;
                case 13: bAllowed = icmp.AllowInboundTimestampRequest; break;
                case 17: bAllowed = icmp.AllowInboundMaskRequest; break;
                default: bAllowed = false; break;
            }
            allowed = !profile.FirewallEnabled || bAllowed;
            restricted = false;
        }
    }

    public class FwProfile : INetFwProfile
    {
        internal readonly List<NetFwOpenPortClass> Ports = new List<NetFwOpenPortClass>();
        internal readonly List<NetFwAuthorizedApplicationClass> Applications = new List<NetFwAuthorizedApplicationClass>();
        internal readonly FwService[] ServiceList =
        {
            new FwService(NET_FW_SERVICE_TYPE_.NET_FW_SERVICE_FILE_AND_PRINT, "File and Printer Sharing"),
            new FwService(NET_FW_SERVICE_TYPE_.NET_FW_SERVICE_UPNP, "UPnP Framework"),
            new FwService(NET_FW_SERVICE_TYPE_.NET_FW_SERVICE_REMOTE_DESKTOP, "Remote Desktop")
        };

        internal FwProfile(NET_FW_PROFILE_TYPE_ type)
        {
            Type = type;
            FirewallEnabled = true;
            IcmpSettings = new FwIcmpSettings();
            RemoteAdminSettings = new FwRemoteAdminSettings();
        }

        public NET_FW_PROFILE_TYPE_ Type { get; private set; }
        public bool FirewallEnabled { get; set; }
        public INetFwIcmpSettings IcmpSettings { get; private set; }
        public INetFwRemoteAdminSettings RemoteAdminSettings { get; private set; }
        public INetFwAuthorizedApplications AuthorizedApplications { get { return new FwAuthorizedApplications(Applications); } }
        public INetFwOpenPorts GloballyOpenPorts { get { return new FwOpenPorts(Ports); } }
        public INetFwServices Services { get { return new FwServices(ServiceList); } }
    }

    public class FwIcmpSettings : INetFwIcmpSettings
    {
        public bool AllowOutboundDestinationUnreachable { get; set; }
        public bool AllowRedirect { get; set; }
        public bool AllowInboundEchoRequest { get; set; }
        public bool AllowOutboundTimeExceeded { get; set; }
        public bool AllowOutboundParameterProblem { get; set; }
        public bool AllowOutboundSourceQuench { get; set; }
        public bool AllowInboundRouterRequest { get; set; }
        public bool AllowInboundTimestampRequest { get; set; }
        public bool AllowInboundMaskRequest { get; set; }
        public bool AllowOutboundPacketTooBig { get; set; }
    }

    public class FwRemoteAdminSettings : FwScoped, INetFwRemoteAdminSettings
    {
    }

    public class FwService : FwScoped, INetFwService
    {
        internal FwService(NET_FW_SERVICE_TYPE_ type, string name)
        {
            Type = type;
            Name = name;
        }

        public string Name { get; private set; }
        public NET_FW_SERVICE_TYPE_ Type { get; private set; }
    }

    public class FwServices : INetFwServices
    {
        private readonly FwService[] _services;

        internal FwServices(FwService[] services)
        {
            _services = services;
        }

        public int Count { get { return _services.Length; } }

        public INetFwService Item(NET_FW_SERVICE_TYPE_ svcType)
        {
            var service = _services.FirstOrDefault(s => s.Type == svcType);
            if (service == null)
                throw new ArgumentException("Unknown service type " + svcType);
            return service;
        }

        public IEnumerator GetEnumerator()
        {
            return _services.GetEnumerator();
        }
    }

    [ProgId("HNetCfg.FWOpenPort")]
    public class NetFwOpenPortClass : FwScoped, INetFwOpenPort
    {
        public NetFwOpenPortClass()
        {
            Enabled = true;
            Protocol = NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP;
        }

        public string Name { get; set; }
        public NET_FW_IP_PROTOCOL_ Protocol { get; set; }
        public int Port { get; set; }
        /// <summary>
        /// Always false here, while the Windows Firewall reports true for a port that the system
        /// itself defined.
        /// </summary>
        public bool BuiltIn { get { return false; } }
    }

    /// <summary>A port is known by number and protocol: adding it again replaces it.</summary>
    public class FwOpenPorts : INetFwOpenPorts
    {
        private readonly List<NetFwOpenPortClass> _ports;

        internal FwOpenPorts(List<NetFwOpenPortClass> ports)
        {
            _ports = ports;
        }

        public int Count { get { return _ports.Count; } }

        public void Add(INetFwOpenPort port)
        {
            if (port.Port < 1 || port.Port > 65535)
                throw new ArgumentException("Port out of range: " + port.Port);
            if (port.Protocol != NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP && port.Protocol != NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_UDP)
                throw new ArgumentException("An open port is TCP or UDP, not " + port.Protocol);
            if (string.IsNullOrEmpty(port.Name))
                throw new ArgumentException("An open port needs a name");
            Remove(port.Port, port.Protocol);
            _ports.Add((NetFwOpenPortClass)port);
        }

        public void Remove(int portNumber, NET_FW_IP_PROTOCOL_ ipProtocol)
        {
            _ports.RemoveAll(p => p.Port == portNumber && p.Protocol == ipProtocol);
        }

        public IEnumerator GetEnumerator()
        {
            return _ports.ToList().GetEnumerator();
        }
    }

    [ProgId("HNetCfg.FwAuthorizedApplication")]
    public class NetFwAuthorizedApplicationClass : FwScoped, INetFwAuthorizedApplication
    {
        public NetFwAuthorizedApplicationClass()
        {
            Enabled = true;
        }

        public string Name { get; set; }
        public string ProcessImageFileName { get; set; }
    }

    /// <summary>A program is known by its image file name, in any case: adding it again replaces it.</summary>
    public class FwAuthorizedApplications : INetFwAuthorizedApplications
    {
        private readonly List<NetFwAuthorizedApplicationClass> _apps;

        internal FwAuthorizedApplications(List<NetFwAuthorizedApplicationClass> apps)
        {
            _apps = apps;
        }

        public int Count { get { return _apps.Count; } }

        public void Add(INetFwAuthorizedApplication app)
        {
            if (string.IsNullOrEmpty(app.ProcessImageFileName) || string.IsNullOrEmpty(app.Name))
                throw new ArgumentException("An application needs a name and an image file name");
            Remove(app.ProcessImageFileName);
            _apps.Add((NetFwAuthorizedApplicationClass)app);
        }

        public void Remove(string imageFileName)
        {
            _apps.RemoveAll(a => string.Equals(a.ProcessImageFileName, imageFileName, StringComparison.OrdinalIgnoreCase));
        }

        public IEnumerator GetEnumerator()
        {
            return _apps.ToList().GetEnumerator();
        }
    }
}

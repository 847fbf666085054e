// Stands in for NetFwTypeLib, the interop types of the Windows Firewall type library (hnetcfg.dll): the interfaces and
// enums that 004_GarranixClasses uses, with the names and values of the type library. On Windows the interop assembly
// made from the system's type library takes this place. The classes that keep the firewall's state are in Firewall.cs.
using System.Collections;

namespace NetFwTypeLib
{
    /// <summary>
    /// Declares the firewall type library's enums, with the same names and values that the COM
    /// calls expect, and the Vista and XP interfaces as plain .NET interfaces that the managed
    /// firewall classes implement directly. Unlike the interop assembly, these interfaces are not
    /// COM-imported and carry no GUIDs, and several of them have fewer members than their type
    /// library counterparts.
    /// </summary>
    public enum NET_FW_PROFILE_TYPE_ { NET_FW_PROFILE_DOMAIN = 0, NET_FW_PROFILE_STANDARD = 1, NET_FW_PROFILE_CURRENT = 2, NET_FW_PROFILE_TYPE_MAX = 3 }
    public enum NET_FW_PROFILE_TYPE2_ { NET_FW_PROFILE2_DOMAIN = 1, NET_FW_PROFILE2_PRIVATE = 2, NET_FW_PROFILE2_PUBLIC = 4, NET_FW_PROFILE2_ALL = 0x7FFFFFFF }
    public enum NET_FW_ACTION_ { NET_FW_ACTION_BLOCK = 0, NET_FW_ACTION_ALLOW = 1, NET_FW_ACTION_MAX = 2 }
    public enum NET_FW_RULE_DIRECTION_ { NET_FW_RULE_DIR_IN = 1, NET_FW_RULE_DIR_OUT = 2, NET_FW_RULE_DIR_MAX = 3 }
    public enum NET_FW_IP_PROTOCOL_ { NET_FW_IP_PROTOCOL_TCP = 6, NET_FW_IP_PROTOCOL_UDP = 17, NET_FW_IP_PROTOCOL_ANY = 256 }
    public enum NET_FW_IP_VERSION_ { NET_FW_IP_VERSION_V4 = 0, NET_FW_IP_VERSION_V6 = 1, NET_FW_IP_VERSION_ANY = 2, NET_FW_IP_VERSION_MAX = 3 }
    public enum NET_FW_SCOPE_ { NET_FW_SCOPE_ALL = 0, NET_FW_SCOPE_LOCAL_SUBNET = 1, NET_FW_SCOPE_CUSTOM = 2, NET_FW_SCOPE_MAX = 3 }
    public enum NET_FW_SERVICE_TYPE_ { NET_FW_SERVICE_FILE_AND_PRINT = 0, NET_FW_SERVICE_UPNP = 1, NET_FW_SERVICE_REMOTE_DESKTOP = 2, NET_FW_SERVICE_NONE = 3, NET_FW_SERVICE_TYPE_MAX = 4 }

    // Windows Vista and later (HNetCfg.FwPolicy2, HNetCfg.FWRule)
    public interface INetFwPolicy2
    {
        INetFwRules Rules { get; }
        INetFwServiceRestriction ServiceRestriction { get; }
        int CurrentProfileTypes { get; }
        void set_FirewallEnabled(NET_FW_PROFILE_TYPE2_ profileType, bool value);
        void set_BlockAllInboundTraffic(NET_FW_PROFILE_TYPE2_ profileType, bool value);
        void set_DefaultInboundAction(NET_FW_PROFILE_TYPE2_ profileType, NET_FW_ACTION_ value);
        void set_DefaultOutboundAction(NET_FW_PROFILE_TYPE2_ profileType, NET_FW_ACTION_ value);
        void set_ExcludedInterfaces(NET_FW_PROFILE_TYPE2_ profileType, object value);
        void set_NotificationsDisabled(NET_FW_PROFILE_TYPE2_ profileType, bool value);
        void set_UnicastResponsesToMulticastBroadcastDisabled(NET_FW_PROFILE_TYPE2_ profileType, bool value);
        void EnableRuleGroup(int profileTypesBitmask, string group, bool enable);
        bool IsRuleGroupEnabled(int profileTypesBitmask, string group);
    }

    public interface INetFwRules : IEnumerable
    {
        int Count { get; }
        void Add(INetFwRule rule);
        void Remove(string name);
    }

    public interface INetFwRule
    {
        string Name { get; set; }
        string Description { get; set; }
        string ApplicationName { get; set; }
        int Protocol { get; set; }
        string LocalPorts { get; set; }
        string RemoteAddresses { get; set; }
        string IcmpTypesAndCodes { get; set; }
        NET_FW_RULE_DIRECTION_ Direction { get; set; }
        bool Enabled { get; set; }
        string Grouping { get; set; }
        int Profiles { get; set; }
        NET_FW_ACTION_ Action { get; set; }
    }

    public interface INetFwServiceRestriction
    {
        INetFwRules Rules { get; }
        bool ServiceRestricted(string serviceName, string appName);
    }

    // Windows XP (HNetCfg.FwMgr, HNetCfg.FWOpenPort, HNetCfg.FwAuthorizedApplication)
    public interface INetFwMgr
    {
        INetFwPolicy LocalPolicy { get; }
        NET_FW_PROFILE_TYPE_ CurrentProfileType { get; }
        void RestoreDefaults();
        void IsPortAllowed(string imageFileName, NET_FW_IP_VERSION_ ipVersion, int portNumber, string localAddress, NET_FW_IP_PROTOCOL_ ipProtocol, out object allowed, out object restricted);
        void IsIcmpTypeAllowed(NET_FW_IP_VERSION_ ipVersion, string localAddress, byte type, out object allowed, out object restricted);
    }

    public interface INetFwPolicy
    {
        INetFwProfile CurrentProfile { get; }
        INetFwProfile GetProfileByType(NET_FW_PROFILE_TYPE_ profileType);
    }

    public interface INetFwProfile
    {
        NET_FW_PROFILE_TYPE_ Type { get; }
        bool FirewallEnabled { get; set; }
        INetFwIcmpSettings IcmpSettings { get; }
        INetFwRemoteAdminSettings RemoteAdminSettings { get; }
        INetFwAuthorizedApplications AuthorizedApplications { get; }
        INetFwOpenPorts GloballyOpenPorts { get; }
        INetFwServices Services { get; }
    }

    public interface INetFwIcmpSettings
    {
        bool AllowOutboundDestinationUnreachable { get; set; }
        bool AllowRedirect { get; set; }
        bool AllowInboundEchoRequest { get; set; }
        bool AllowOutboundTimeExceeded { get; set; }
        bool AllowOutboundParameterProblem { get; set; }
        bool AllowOutboundSourceQuench { get; set; }
        bool AllowInboundRouterRequest { get; set; }
        bool AllowInboundTimestampRequest { get; set; }
        bool AllowInboundMaskRequest { get; set; }
        bool AllowOutboundPacketTooBig { get; set; }
    }

    public interface INetFwRemoteAdminSettings
    {
        NET_FW_IP_VERSION_ IpVersion { get; set; }
        NET_FW_SCOPE_ Scope { get; set; }
        string RemoteAddresses { get; set; }
        bool Enabled { get; set; }
    }

    public interface INetFwOpenPorts : IEnumerable
    {
        /// <summary>
        /// There is no Item lookup here, unlike the type library's INetFwOpenPorts, whose
        /// Item(portNumber, ipProtocol) returns a single port.
        /// </summary>
        int Count { get; }
        void Add(INetFwOpenPort port);
        void Remove(int portNumber, NET_FW_IP_PROTOCOL_ ipProtocol);
    }

    public interface INetFwOpenPort
    {
        string Name { get; set; }
        NET_FW_IP_VERSION_ IpVersion { get; set; }
        NET_FW_IP_PROTOCOL_ Protocol { get; set; }
        int Port { get; set; }
        NET_FW_SCOPE_ Scope { get; set; }
        string RemoteAddresses { get; set; }
        bool Enabled { get; set; }
        bool BuiltIn { get; }
    }

    public interface INetFwAuthorizedApplications : IEnumerable
    {
        /// <summary>
        /// There is no Item lookup here, unlike the type library's INetFwAuthorizedApplications,
        /// whose Item(imageFileName) returns a single program.
        /// </summary>
        int Count { get; }
        void Add(INetFwAuthorizedApplication app);
        void Remove(string imageFileName);
    }

    public interface INetFwAuthorizedApplication
    {
        string Name { get; set; }
        string ProcessImageFileName { get; set; }
        NET_FW_IP_VERSION_ IpVersion { get; set; }
        NET_FW_SCOPE_ Scope { get; set; }
        string RemoteAddresses { get; set; }
        bool Enabled { get; set; }
    }

    public interface INetFwServices : IEnumerable
    {
        int Count { get; }
        INetFwService Item(NET_FW_SERVICE_TYPE_ svcType);
    }

    public interface INetFwService
    {
        string Name { get; }
        NET_FW_SERVICE_TYPE_ Type { get; }
        NET_FW_IP_VERSION_ IpVersion { get; set; }
        NET_FW_SCOPE_ Scope { get; set; }
        string RemoteAddresses { get; set; }
        bool Enabled { get; set; }
    }
}

namespace Garranix.Classes.Xp
{
    /// <summary>Values equal NET_FW_PROFILE_TYPE_.</summary>
    internal enum XpProfile
    {
        Domain = 0,
        Standard = 1
    }

    /// <summary>
    /// The first three equal NET_FW_SERVICE_TYPE_; RemoteAdmin has its own XP setting
    /// (INetFwRemoteAdminSettings) and is never passed to the firewall as a service type.
    /// </summary>
    public enum ServiceType
    {
        FileAndPrint = 0,
        UPNP = 1,
        RemoteDesktop = 2,
        RemoteAdmin = 3
    }

    /// <summary>Values equal NET_FW_IP_VERSION_.</summary>
    internal enum IpVersion
    {
        V4 = 0,
        V6 = 1,
        Any = 2
    }

    /// <summary>Values equal NET_FW_SCOPE_.</summary>
    internal enum Scope
    {
        All = 0,
        LocalSubnet = 1,
        Custom = 2
    }

    /// <summary>ICMP message types (RFC 792, 950) as INetFwMgr.IsIcmpTypeAllowed takes them.</summary>
    internal enum IcmpType : byte
    {
        DestinationUnreachable = 3,
        SourceQuench = 4,
        Redirect = 5,
        EchoRequest = 8,
        RouterRequest = 10,
        TimeExceeded = 11,
        ParameterProblem = 12,
        TimestampRequest = 13,
        MaskRequest = 17
    }
}

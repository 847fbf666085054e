using System;

namespace Garranix.Classes
{
    /// <summary>Values equal NET_FW_IP_PROTOCOL_ and the IANA protocol numbers the rules take.</summary>
    public enum Protocol
    {
        ICMP = 1,
        TCP = 6,
        UDP = 17,
        IPv6_ICMP = 58,
        All = 256
    }

    /// <summary>The caller's choice of profiles; RSDFirewall maps it onto the Vista or XP profiles.</summary>
    [Flags]
    public enum Profile1
    {
        Private = 1,
        Public = 2,
        All = 4
    }
}

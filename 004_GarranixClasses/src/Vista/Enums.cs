using System;

namespace Garranix.Classes.Vista
{
    /// <summary>Values equal NET_FW_PROFILE_TYPE2_.</summary>
    [Flags]
    public enum VistaProfile
    {
        Domain = 1,
        Private = 2,
        Public = 4
    }

    /// <summary>Values equal NET_FW_ACTION_.</summary>
    internal enum Action
    {
        Block = 0,
        Allow = 1
    }

    /// <summary>Values equal NET_FW_RULE_DIRECTION_.</summary>
    internal enum RuleDirection
    {
        In = 1,
        Out = 2
    }
}

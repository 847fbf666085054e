/*
 * Extension helpers for the three profile flag enums and for strings, plus a splitter that breaks
 * a profile bitmask into its single enum members so that settings can be applied one profile at a
 * time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Garranix.Classes
{
    [SuppressMessage("ReSharper", "UnusedMember.Global")]
    [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
    internal static class Tools
    {
        public static bool HasFlag1(this Xp.XpProfile source, Xp.XpProfile flag)
        {
            return source.HasFlag(flag);
        }
        public static bool HasFlag1(this Vista.VistaProfile source, Vista.VistaProfile flag)
        {
            return source.HasFlag(flag);
        }

        public static bool HasFlag1(this Profile1 source, Profile1 flag)
        {
            return source.HasFlag(flag);
        }
        
        public static bool Contains(this string source, string toCheck, StringComparison comp)
        {
            // An empty toCheck is found at index 0, so it always counts as contained.
            return source.IndexOf(toCheck, comp) >= 0;
        }

        public static IEnumerable<Xp.XpProfile> GetProfiles(Xp.XpProfile profileBitmask)
        {
            // Keeps each declared member whose bits are all set in the mask; for example,
            // Domain|Private yields Domain and Private. A zero-valued member, if declared, always
            // passes HasFlag.
            return Enum.GetValues(typeof(Xp.XpProfile)).Cast<Enum>().Where(profileBitmask.HasFlag).Cast<Xp.XpProfile>();
        }

        public static IEnumerable<Vista.VistaProfile> GetProfiles(Vista.VistaProfile profileBitmask)
        {
            return Enum.GetValues(typeof(Vista.VistaProfile)).Cast<Enum>().Where(profileBitmask.HasFlag).Cast<Vista.VistaProfile>();
        }
    }
}

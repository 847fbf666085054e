/*
 * Converters that turn object values and strings into numbers, dates and versions. On bad input
 * they return the caller's default or null instead of throwing.
 */
using System;
using System.Diagnostics;

namespace Garranix.Classes
{
    /// <summary>Conversions that give a default (or null) instead of throwing.</summary>
    public static class SafeParser
    {
        public static int ToInt(object value, int defaultValue)
        {
            // DBNull counts as absent just like null, so a missing database value gives the
            // default without throwing and catching an exception.
            if (value == null || value is DBNull)
            {
                return defaultValue;
            }
            try
            {
                // Convert accepts numeric types and numeric strings, so "42" gives 42, while
                // "4.2x" or a long too large for int ends in the catch and gives the default.
                return Convert.ToInt32(value);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        public static DateTime ToDateTime(object value, DateTime defaultValue)
        {
            if (value == null || value is DBNull)
            {
                return defaultValue;
            }
            try
            {
                return Convert.ToDateTime(value);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        public static double? ToDouble(string value)
        {
            double result;
            // TryParse reads the text in the current culture, so the same string can give
            // different numbers on machines with different decimal separators.
            return double.TryParse(value, out result) ? result : (double?)null;
        }

        public static Version ToVersion(string value, Version defaultValue)
        {
            Version result;
            return Version.TryParse(value, out result) ? result : defaultValue;
        }

        /// <summary>Built from the file version parts, which hold the numbers even where FileVersion has text.</summary>
        public static Version ToVersion(FileVersionInfo info, Version defaultValue)
        {
            if (info == null || info.FileVersion == null)
            {
                return defaultValue;
            }
            return new Version(info.FileMajorPart, info.FileMinorPart, info.FileBuildPart, info.FilePrivatePart);
        }

        /// <summary>
        /// An extension method, called as "12".ToInt32(); null or non-numeric text gives null.
        /// </summary>
        public static int? ToInt32(this string value)
        {
            int result;
            return int.TryParse(value, out result) ? result : (int?)null;
        }
    }
}

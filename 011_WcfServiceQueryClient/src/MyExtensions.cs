/*
 * Turns .NET values into SQL literal text for hand-built statements: each value is formatted in
 * invariant culture, wrapped in single quotes with inner quotes doubled, and a missing value
 * becomes the bare keyword NULL.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace WcfServiceQueryClient
{
    static class MyExtensions
    {
        /// <summary>
        /// Escape single quotes for DIRECT SQL statements
        /// </summary>
        public static string EscapeCharsForDB(this string text)
        {
            // A quote inside a SQL literal is written twice, so O'Brien becomes O''Brien.
            return text.Replace(@"'", @"''");
        }

        public static string ToDBString(this Nullable<Boolean> value)
        {
            // True gives 'T', false gives 'F', and no value gives NULL.
            if (!value.HasValue)
                return "NULL";
            else if (value.GetValueOrDefault() == true)
                return "'T'";
            else
                return "'F'";
        }
        public static string ToDBString(this decimal value)
        {
            // The invariant "F" format gives two decimals and a dot separator, so 3.456m becomes
            // '3.46'.
            return string.Format("'{0}'", value.ToString("F", NumberFormatInfo.InvariantInfo).EscapeCharsForDB());
        }

        public static string ToDBString(this Nullable<decimal> value)
        {
            if (!value.HasValue)
                return "NULL";
            else
                return value.Value.ToDBString();
        }

        public static string ToDBString(this DateTime value)
        {
            // This fixed pattern keeps milliseconds and does not depend on the current culture.
            return string.Format("'{0}'", value.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture).EscapeCharsForDB());
        }

        public static string ToDBString(this Nullable<DateTime> value)
        {
            if (!value.HasValue)
                return "NULL";
            else
                return value.Value.ToDBString();
        }

        public static string ToDBString(this int value)
        {
            return string.Format("'{0}'", value.ToString("G").EscapeCharsForDB());
        }

        public static string ToDBString(this short value)
        {
            return string.Format("'{0}'", value.ToString("G").EscapeCharsForDB());
        }


        public static string ToDBString(this string value)
        {
            if (value == null)
                return "NULL";
            // The exact text NULL passes through unquoted as the keyword.
            if (value == "NULL")
                return value;
            else
                return string.Format("'{0}'", value.EscapeCharsForDB());
        }
    }
}

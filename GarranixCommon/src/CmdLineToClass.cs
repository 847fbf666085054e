/*
 * Turns command-line switches into true values on bool properties. ParseArguments strips the
 * leading / or -, finds a bool property of T whose [Argument] names match the rest in any case,
 * and sets it true. Arguments that are not switches, or that match no property, are logged as
 * warnings through TheLog and skipped, so parsing never fails on them. Properties that no switch
 * names keep whatever value the instance already had.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Garranix.Classes
{
    public interface ICmdLineClass
    {
        string GetHelpDescription();
    }

    /// <summary>Marks a bool property that a command-line switch /Name or -Name sets.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ArgumentAttribute : Attribute
    {
        public ArgumentAttribute(string[] names)
        {
            Names = names;
        }

        public string[] Names { get; private set; }

        public string HelpText { get; set; }
    }

    public static class CmdLineToClass
    {
        /// <summary>Sets the [Argument] property named by each /Name or -Name switch, in any case.</summary>
        public static T ParseArguments<T>(string[] args, T instance)
        {
            foreach (string arg in args)
            {
                // A lone "/" or "-" is too short to name anything, so it is treated as unknown,
                // just like a plain word without a prefix.
                if (arg.Length < 2 || (arg[0] != '/' && arg[0] != '-'))
                {
                    TheLog.WriteLine(LogType.Warning, "Unknown argument: " + arg);
                    continue;
                }

                string sName = arg.Substring(1);
                PropertyInfo property = typeof(T).GetProperties().FirstOrDefault(p =>
                    p.PropertyType == typeof(bool) &&
                    p.GetCustomAttributes(typeof(ArgumentAttribute), true).Cast<ArgumentAttribute>()
                        .Any(a => a.Names.Any(n => string.Equals(n, sName, StringComparison.OrdinalIgnoreCase))));
                if (property == null)
                {
                    TheLog.WriteLine(LogType.Warning, "Unknown argument: " + arg);
                    continue;
                }
                property.SetValue(instance, true, null);
            }
            return instance;
        }
    }
}

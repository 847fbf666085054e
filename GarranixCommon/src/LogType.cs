/*
 * The severity written into each TheLog line, by its enum name.
 */
namespace Garranix.Classes
{
    public enum LogType
    {
        Debug,
        Info,
        Warning,
        Error,
        Missing
    }
}

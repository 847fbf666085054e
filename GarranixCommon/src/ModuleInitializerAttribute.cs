namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Absent from net48; the compiler only needs the type by name. Declared once here so that the
    /// ModuleInitializer.Run of each Garranix part runs when its assembly loads.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    public sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

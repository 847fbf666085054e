/*
 * Loads assemblies the runtime cannot find from resources embedded in this assembly. A module
 * initializer hooks AssemblyResolve as the module loads. Each request maps the simple name to a
 * resource under this namespace's ".Resources." prefix, and successful loads are cached under a
 * lock.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Garranix.Classes;

internal class ModuleInitializer
{
    private static readonly Dictionary<string, Assembly> LoadedAssemblies = new();

    [System.Runtime.CompilerServices.ModuleInitializer]
    public static void Run()
    {
        AppDomain.CurrentDomain.AssemblyResolve += CurrentDomainAssemblyResolve;
    }

    private static Assembly CurrentDomainAssemblyResolve(object sender, ResolveEventArgs args)
    {
        var baseNamespace = typeof(ModuleInitializer).Namespace;
        var resourceName = baseNamespace + ".Resources." + new AssemblyName(args.Name).Name + ".dll";
        lock (LoadedAssemblies)
        {
            if (LoadedAssemblies.TryGetValue(resourceName, out var cached))
                return cached;

            var assembly = LoadAssemblyFromResource(resourceName);
            if (assembly != null)
                LoadedAssemblies[resourceName] = assembly;

            return assembly;
        }
    }

    private static Assembly? LoadAssemblyFromResource(string sResourceName)
    {
        using var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(sResourceName);

        if (stream == null)
            return null;

        var ba = new byte[stream.Length];
        stream.Read(ba, 0, ba.Length);

        return Assembly.Load(ba);
    }
}

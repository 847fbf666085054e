/*
 * Lets the runtime load dependency assemblies that are embedded as manifest resources of this
 * assembly. The module initializer attaches a resolver to AssemblyResolve. The resolver builds a
 * resource name from the requested simple name and reads that resource's bytes through
 * LoadAssemblyFromResource. It caches each assembly it loads in a shared dictionary, so later
 * requests get the same instance.
 */
namespace Garranix.Classes
{
  using System;
  using System.Collections.Generic;
  using System.Reflection;
  
  internal class ModuleInitializer
  {
    /// <summary>
    /// Keyed by full resource name and only touched inside the lock, since resolve events can be
    /// raised on several threads at once.
    /// </summary>
    private static readonly Dictionary<string, Assembly> LoadedAssemblies = new Dictionary<string, Assembly>();
    [System.Runtime.CompilerServices.ModuleInitializer]
    public static void Run()
    {
      // Hook the assembly resolving event to be able to search embedded resources when needed
      AppDomain.CurrentDomain.AssemblyResolve += CurrentDomainAssemblyResolve;
    }

    private static Assembly CurrentDomainAssemblyResolve(object sender, ResolveEventArgs args)
    {
      var baseNamespace = typeof (ModuleInitializer).Namespace;
      // Only the simple name is used, so version and culture are ignored; "Foo, Version=1.0" maps
      // to "Garranix.Classes.Resources.Foo.dll".
      var resourceName = baseNamespace + ".Resources." + new AssemblyName(args.Name).Name + ".dll";
      
      lock (LoadedAssemblies)
      {
        Assembly assemblyFromResource;
        if (!LoadedAssemblies.TryGetValue(resourceName, out assemblyFromResource))
        {
          assemblyFromResource = LoadAssemblyFromResource(resourceName);
          // Misses are not cached, so a name with no matching resource is looked up again on every
          // request; returning null leaves resolution to the runtime.
          if (assemblyFromResource != null)
            LoadedAssemblies[resourceName] = assemblyFromResource;
        }
        return assemblyFromResource;
      }
    }

    private static Assembly LoadAssemblyFromResource(string sResourceName)
    {
      using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(sResourceName))
      {
        if (stream == null)
        {
          return null;
        }
        
        var ba = new byte[stream.Length];
        stream.Read(ba, 0, ba.Length);
        
        return Assembly.Load(ba);
      }
    }
  }
}

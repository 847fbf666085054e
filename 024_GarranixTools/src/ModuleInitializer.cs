/*
 * Lets the program load dependency assemblies that are embedded as manifest resources. The module
 * initializer hooks AssemblyResolve before other code in the module runs. Each failed lookup is
 * mapped to a resource name, loaded from its bytes and cached.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Garranix.Tools
{
    internal class ModuleInitializer
    {
        private static readonly Dictionary<string, Assembly> LoadedAssemblies = new Dictionary<string, Assembly>();
        [System.Runtime.CompilerServices.ModuleInitializer]
        public static void Run()
        {
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomainAssemblyResolve;
        }

        private static Assembly CurrentDomainAssemblyResolve(object sender, ResolveEventArgs args)
        {
            string resourceName = typeof(ModuleInitializer).Namespace + ".Resources." + new AssemblyName(args.Name).Name + ".dll";
            lock (LoadedAssemblies)
            {
                Assembly assembly;
                if (!LoadedAssemblies.TryGetValue(resourceName, out assembly))
                {
                    assembly = LoadAssemblyFromResource(resourceName);
                    // Null is not cached, so a missing resource is searched for again on the next
                    // request, and returning null lets the load fail.
                    if (assembly != null)
                        LoadedAssemblies[resourceName] = assembly;
                }
                return assembly;
            }
        }

        private static Assembly LoadAssemblyFromResource(string sResourceName)
        {
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(sResourceName))
            {
                if (stream == null) return null;
                var assemblyData = new Byte[stream.Length];
                stream.Read(assemblyData, 0, assemblyData.Length);
                return (Assembly.Load(assemblyData));
            }
        }
    }
}

/*
 * Loads dependent assemblies that are embedded as manifest resources rather than shipped as
 * separate files. Run is marked as the module initializer, so the runtime calls it before other
 * code in the module runs. It hooks AppDomain.AssemblyResolve, and each failed resolution then
 * maps the requested name to a resource, loads it once and caches it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Garranix.Classes
{
    class ModuleInitializer
    {
        /// <summary>
        /// Cache keyed by full resource name. It is also the lock object, so concurrent resolve
        /// events load each resource's bytes at most once.
        /// </summary>
        private static readonly Dictionary<string, Assembly> LoadedAssemblies = new Dictionary<string, Assembly>();
        [System.Runtime.CompilerServices.ModuleInitializer]
        public static void Run()
        {
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomainAssemblyResolve;
        }

        private static Assembly CurrentDomainAssemblyResolve(object sender, ResolveEventArgs args)
        {
            var ns = typeof(ModuleInitializer).Namespace;
            string assemblyResourceName =  ns + ".Resources." + new AssemblyName(args.Name).Name + ".dll";
            lock (LoadedAssemblies)
            {
                Assembly assembly;
                if (!LoadedAssemblies.TryGetValue(assemblyResourceName, out assembly))
                {
                    assembly = LoadAssemblyFromResource(assemblyResourceName);
                    if (assembly != null)
                        LoadedAssemblies[assemblyResourceName] = assembly;
                }
                // Null when no such resource exists, so this handler leaves the resolution failed.
                return assembly;
            }
        }

        private static Assembly LoadAssemblyFromResource(string sResourceName)
        {
            using (Stream stm = Assembly.GetExecutingAssembly().GetManifestResourceStream(sResourceName))
            {
                if(stm == null) return null;
                byte[] ba = new byte[stm.Length];
                stm.Read(ba, 0, ba.Length);

                // Loading from raw bytes gives the assembly no file location.
                return Assembly.Load(ba);
            }
        }
    }
}

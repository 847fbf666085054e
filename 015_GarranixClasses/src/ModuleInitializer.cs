/*
 * Loads dependent assemblies from resources embedded in this assembly when normal probing does not
 * find them. Run hooks AssemblyResolve when the module loads. Each resolve request maps the
 * requested simple name to a resource name, then loads and caches that assembly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Garranix.Classes
{
    internal class ModuleInitializer
    {
        private static readonly Dictionary<string, Assembly> LoadedAssemblies = new Dictionary<string, Assembly>();
        /// <summary>
        /// The attribute makes the runtime call Run before other code in this module executes, so
        /// the handler is registered before any dependency is first needed.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        public static void Run()
        {
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomainAssemblyResolve;
        }

        private static Assembly CurrentDomainAssemblyResolve(object sender, ResolveEventArgs args)
        {
            string rootNameSpace = typeof (ModuleInitializer).Namespace;
            string sResourceName = rootNameSpace + ".Resources." + new AssemblyName(args.Name).Name + ".dll";
            // The lock serializes concurrent resolves, so each found resource is loaded once. Null
            // results are not cached, so a missing resource is searched for again on every
            // request.
            lock (LoadedAssemblies)
            {
                Assembly assembly;
                if (!LoadedAssemblies.TryGetValue(sResourceName, out assembly))
                {
                    assembly = LoadAssemblyFromResource(sResourceName);
                    if (assembly != null)
                        LoadedAssemblies[sResourceName] = assembly;
                }
                return assembly;
            }
        }

        /// <summary>
        /// Returns null when no resource has that name, which tells the runtime this handler could
        /// not resolve the request.
        /// </summary>
        private static Assembly LoadAssemblyFromResource(string sResourceName)
        {
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(sResourceName))
            {
                if (stream == null)
                    return null;

                byte[] assemblyRawBytes = new byte[stream.Length];
                stream.Read(assemblyRawBytes, 0, assemblyRawBytes.Length);
                Assembly assembly = Assembly.Load(assemblyRawBytes);
                return assembly;
            }
        }
    }
}

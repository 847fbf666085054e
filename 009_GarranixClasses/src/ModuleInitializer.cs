/*
 * Lets the runtime find dependency assemblies embedded as resources in this assembly. A module
 * initializer hooks AppDomain.AssemblyResolve, and each failed load is retried by reading a
 * matching resource into memory and loading it from bytes. Loaded assemblies are cached by
 * resource name under a lock, so repeated or concurrent requests get the same Assembly.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Garranix.Classes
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
			var thisNamespace = typeof(ModuleInitializer).Namespace;
			// For a requested assembly "Foo, Version=..." this looks for the resource
			// "Garranix.Classes.Resources.Foo.dll".
			var sResourceName = thisNamespace + ".Resources." + new AssemblyName(args.Name).Name + ".dll";
			lock (LoadedAssemblies)
			{
				Assembly result;
				if (!LoadedAssemblies.TryGetValue(sResourceName, out result))
				{
					result = LoadAssemblyFromResource(sResourceName);
					// A missing resource is not cached, so later requests look again, and
					// returning null lets the runtime report the failure.
					if (result != null)
						LoadedAssemblies[sResourceName] = result;
				}
				return result;
			}
		}

		private static Assembly LoadAssemblyFromResource(string sResourceName)
		{
			using(var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(sResourceName))
			{
				if(stream == null)
					return null;

				var ba = new byte[stream.Length];
				stream.Read(ba, 0, ba.Length);
				return Assembly.Load(ba);
			}
		}

	}
}

/*
 * Registers or unregisters a file by choosing a tool from what the file turns out to be, not from
 * its name alone. RegisterFile and UnRegisterFile read the CLR version stamped in the image. CLR
 * 1–3 and 4.0 assemblies go to the 2.0 or 4.0 RegAsm (.dll) or InstallUtil (.exe), and native DLLs
 * with a DllRegisterServer export go to regsvr32. Each tool runs through Utils.ExecutableAndWait,
 * which blocks until the tool exits and throws on a non-zero exit code. ModuleInitializer
 * separately lets dependencies be loaded from embedded resources.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using RSDWin32;
using Environment=System.Environment;

namespace Garranix.Classes
{
    public class RSDRegister
    {
        /// <summary>
        /// Returns true without doing anything when the file is neither a recognised managed
        /// assembly nor a loadable native library, so callers can pass any file.
        /// </summary>
        public static bool RegisterFile(string sAssemblyFile)
        {
            // A Version of 0.0 comes back for non-.exe/.dll files or files that fail to load as
            // assemblies, which skips both managed branches.
            Version Version = GetAssemblyCLR(sAssemblyFile);
            // Any major version from 1 to 3 shares the 2.0 tools, e.g. "v2.0.50727" gives Major 2;
            // only 4.0 exactly picks the 4.0 tools.
            if (Version.Major>0 && Version.Major<4)
            {
                //Net Version 2.0
                return RegisterNet20(sAssemblyFile, true);
            }
            else if (Version.Major == 4 && Version.Minor == 0)
            {
                //Net versie 4.0
                return RegisterNet40(sAssemblyFile, true);
            }
            else if (IsWin32Library(sAssemblyFile))
            {
                //Win 32 library
                return RegisterWin32(sAssemblyFile, true);
            }
            else
            {
                //File is niet van het juiste type.
                TheLog.WriteLine("Unknown file contents, registration not needed: <{0}>", sAssemblyFile);
                return true;
            }
        }
        /// <summary>
        /// Mirrors RegisterFile branch for branch, passing false so each tool gets its unregister
        /// switch.
        /// </summary>
        public static bool UnRegisterFile(string sAssemblyFile)
        {
            Version Version = GetAssemblyCLR(sAssemblyFile);
            if (Version.Major > 0 && Version.Major < 4)
            {
                //Net Version 2.0
                return RegisterNet20(sAssemblyFile, false);
            }
            else if (Version.Major == 4 && Version.Minor == 0)
            {
                //Net versie 4.0
                return RegisterNet40(sAssemblyFile, false);
            }
            else if (IsWin32Library(sAssemblyFile))
            {
                //Win 32 library
                return RegisterWin32(sAssemblyFile, false);
            }
            else
            {
                //File is niet van het juiste type.
                TheLog.WriteLine("Unknown file type, unregistration not needed: {0}", sAssemblyFile);
                return true;
            }
        }
        /// <summary>
        /// Treats any file the OS loader accepts as a native library; the module is loaded into
        /// this process as a side effect.
        /// </summary>
        private static bool IsWin32Library(string sFile)
        {
            IntPtr Handle = Kernel32.LoadLibrary(sFile);
            return (Handle != IntPtr.Zero);
        }
        /// <summary>
        /// Any exception from loading or the export lookup is reported as "no entry point" rather
        /// than propagated.
        /// </summary>
        private static bool ContainsRegSvrEntryPoint(string sFile)
        {
            try
            {
                IntPtr Handle = Kernel32.LoadLibrary(sFile);
                if (Handle == IntPtr.Zero)
                {
                    return false;
                }
                // Only the presence of the export is checked; it is never called here, regsvr32
                // does that.
                bool Result = (Kernel32.GetProcAddress(Handle, "DllRegisterServer") != IntPtr.Zero);
                return Result;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Returns the runtime version the assembly was built against, not the assembly's own
        /// version.
        /// </summary>
        private static Version GetAssemblyCLR(string sAssemblyFile)
        {
            string sExtention = Path.GetExtension(sAssemblyFile);
            // Only .exe and .dll are tried, so other extensions never reach Assembly.LoadFrom.
            if (!string.Equals(sExtention, ".exe", StringComparison.OrdinalIgnoreCase) && !string.Equals(sExtention, ".dll", StringComparison.OrdinalIgnoreCase))
            {
                return new Version(0,0);
            }
            try
            {
                Assembly assApp = Assembly.LoadFrom(sAssemblyFile);
                string sVersion = assApp.ImageRuntimeVersion;
                // ImageRuntimeVersion has a leading "v", e.g. "v4.0.30319"; dropping it leaves
                // "4.0.30319", which Version can parse.
                sVersion = sVersion.Substring(1);
                Version version = new Version(sVersion);
                return version;
            }
            catch (Exception)
            {
                // Native DLLs throw here on LoadFrom, so they end up with 0.0 and are then probed
                // by IsWin32Library.
                return new Version(0,0);
            }
        }
        /// <summary>
        /// Native DLLs without DllRegisterServer count as successfully handled, so registration of
        /// a batch is not stopped by them.
        /// </summary>
        private static bool RegisterWin32(string sAssemblyFile, bool bRegister)
        {
            if (ContainsRegSvrEntryPoint(sAssemblyFile))
            {
                return RegSvr32(sAssemblyFile, bRegister);
            }
            else
            {
                TheLog.WriteLine(LogType.Info, "No 'DllRegisterServer' entrypoint found, registration is not needed. {0}", sAssemblyFile);
                return true;
            }
        }
        /// <summary>
        /// Executables go to InstallUtil and libraries to RegAsm; callers only reach here for .exe
        /// or .dll because of the check in GetAssemblyCLR.
        /// </summary>
        private static bool RegisterNet20(string sAssemblyFile, bool bRegister)
        {
            string sExtention = Path.GetExtension(sAssemblyFile);
            if (string.Equals(sExtention, ".exe", StringComparison.OrdinalIgnoreCase))
            {
                return InstallUtil20(sAssemblyFile, bRegister);
            }
            else if (string.Equals(sExtention, ".dll", StringComparison.OrdinalIgnoreCase))
            {
                return RegAsm20(sAssemblyFile, bRegister);
            }
            throw new Exception("Unknown .Net 2.0 Extention: " + sAssemblyFile);

        }
        private static bool RegisterNet40(string sAssemblyFile, bool bRegister)
        {
            string sExtention = Path.GetExtension(sAssemblyFile);
            if (string.Equals(sExtention, ".exe", StringComparison.OrdinalIgnoreCase))
            {
                return InstallUtil40(sAssemblyFile, bRegister);
            }
            else if (string.Equals(sExtention, ".dll", StringComparison.OrdinalIgnoreCase))
            {
                return RegAsm40(sAssemblyFile, bRegister);
            }
            throw new Exception("Unknown .Net 4.0 Extention: " + sAssemblyFile);
        }
        /// <summary>
        /// Throws when the 2.0 framework folder lacks RegAsm instead of returning false.
        /// </summary>
        private static bool RegAsm20(string sAssemblyFile, bool bRegister)
        {
            string sRegAsm = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), @"Microsoft.NET\Framework\v2.0.50727\RegAsm.exe");
            if (!File.Exists(sRegAsm))
            {
                throw new FileNotFoundException("RegAsm for the .Net Framework 2.0 not found: " + sRegAsm);
            }

            string sCommandLine;
            if (bRegister)
            {
                // /codebase records the file's own path in the registration, so the assembly is
                // found where it lies rather than only in the GAC.
                sCommandLine = string.Format(@"/codebase ""{0}""", sAssemblyFile);
            }
            else
            {
               sCommandLine = string.Format(@"/u ""{0}""", sAssemblyFile); 
            }

            bool bResult = Utils.ExecutableAndWait(sRegAsm, sCommandLine);

            TheLog.WriteLine("RegAsm20 <{0}> <{1}>: {2}", sAssemblyFile, bRegister ? "Register" : "Unregister", bResult ? "Succeeded" : "Failed");
            return bResult;
        }
        /// <summary>
        /// Same as RegAsm20 but with the 4.0.30319 framework folder.
        /// </summary>
        private static bool RegAsm40(string sAssemblyFile, bool bRegister)
        {
            string sRegAsm = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), @"Microsoft.NET\Framework\v4.0.30319\RegAsm.exe");
            if (!File.Exists(sRegAsm))
            {
                throw new FileNotFoundException("RegAsm for the .Net Framework 4.0 not found: " + sRegAsm);
            }

            string sCommandLine;
            if (bRegister)
            {
                sCommandLine = string.Format(@"/codebase ""{0}""", sAssemblyFile);
            }
            else
            {
                sCommandLine = string.Format(@"/u ""{0}""", sAssemblyFile);
            }

            bool bResult = Utils.ExecutableAndWait(sRegAsm, sCommandLine);

            TheLog.WriteLine("RegAsm40 {0} <{1}>: {2}", sAssemblyFile, bRegister ? "Register" : "Unregister", bResult ? "Succeeded" : "Failed");
            return bResult;
        }
        /// <summary>
        /// Uses the regsvr32 in the system folder.
        /// </summary>
        private static bool RegSvr32(string sAssemblyFile, bool bRegister)
        {
            string sRegSvr32 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "regsvr32.exe");
            if (!File.Exists(sRegSvr32))
            {
                throw new FileNotFoundException("Regsvr32 not found: " + sRegSvr32);
            }

            // The flag goes before the quoted path: registering gives "/s  \"file\"" with an empty
            // slot, unregistering gives "/s /u \"file\"". /s suppresses regsvr32's message boxes,
            // which would otherwise block the wait.
            string sCommandLine = string.Format(@"/s {1} ""{0}""", sAssemblyFile, bRegister ? "" : @"/u");

            bool bResult = Utils.ExecutableAndWait(sRegSvr32, sCommandLine);

            TheLog.WriteLine("RegSvr32 <{0}> <{1}>: {2}", sAssemblyFile, bRegister ? "Register" : "Unregister", bResult ? "Succeeded" : "Failed");
            return bResult;
        }
        /// <summary>
        /// bInstall false adds /u, which makes InstallUtil run the uninstall instead of the
        /// install.
        /// </summary>
        private static bool InstallUtil40(string sAssemblyFile, bool bInstall)
        {
            string sInstallUtil = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), @"Microsoft.NET\Framework\v4.0.30319\InstallUtil.exe");
            if (!File.Exists(sInstallUtil))
            {
                throw new FileNotFoundException("InstallUtil for the .Net Framework 4.0 not found.");
            }

            // Argument {2} is the /u flag, placed before the quoted assembly path {1}; {0} is the
            // log file.
            string sCommandLine = string.Format("/ShowCallStack /LogFile=\"{0}\" {2} \"{1}\"", "C:\\LORROLIO\\Logs\\InstallUtil40.log",sAssemblyFile, bInstall ? "" : "/u");

            bool bResult = Utils.ExecutableAndWait(sInstallUtil, sCommandLine);
            TheLog.WriteLine("InstallUtil40 <{0}> <{1}>: {2}", sAssemblyFile, bInstall ? "Install" : "Uninstall", bResult ? "Succeeded" : "Failed");
            
            return bResult;
        }
        private static bool InstallUtil20(string sAssemblyFile, bool bInstall)
        {
            string sInstallUtil = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), @"Microsoft.NET\Framework\v2.0.50727\InstallUtil.exe");
            if (!File.Exists(sInstallUtil))
            {
                throw new FileNotFoundException("InstallUtil for the .Net Framework 2.0 not found.");
            }

            string sCommandLine = string.Format("/ShowCallStack /LogFile=\"{0}\" {2} \"{1}\"", "C:\\LORROLIO\\Logs\\InstallUtil20.log", sAssemblyFile, bInstall ? "" : "/u");

            bool bResult = Utils.ExecutableAndWait(sInstallUtil, sCommandLine);
            TheLog.WriteLine("InstallUtil20 <{0}> <{1}>: {2}", sAssemblyFile, bInstall ? "Install" : "Uninstall", bResult ? "Succeeded" : "Failed");

            return bResult;
        }
    }
    internal static class Utils
    {
        /// <summary>
        /// Returns true only for exit code 0 (or the one code remapped below); every other outcome
        /// throws, so callers get true or an exception.
        /// </summary>
        public static bool ExecutableAndWait(string sExecutable, string sCommandLine)
        {
            Process ApplicationProcess = new Process();
            try
            {
                ProcessStartInfo info = new ProcessStartInfo(sExecutable, sCommandLine);
                // Redirecting standard error requires UseShellExecute to be false.
                info.UseShellExecute = false;
                info.WindowStyle = ProcessWindowStyle.Minimized;
                info.RedirectStandardError = true;
                info.CreateNoWindow = true;
                
                ApplicationProcess.StartInfo = info;
                ApplicationProcess.Start();

                // Standard error is read fully before WaitForExit, so a tool that fills the pipe
                // cannot block while this process waits for it to exit.
                string standardError = ApplicationProcess.StandardError.ReadToEnd();

                ApplicationProcess.WaitForExit();

                int exitCode;
                try
                {
                    exitCode = ApplicationProcess.ExitCode;
                    // This particular exit code is treated as success and mapped to 0.
                    if (exitCode == -2146234327)
                    {
                        exitCode = 0;
                    }
                }
                catch (Exception ex)
                {
                    // -123 is a local marker for an unreadable exit code; it is non-zero, so it
                    // leads to the throw below.
                    exitCode = -123;
                    TheLog.WriteLine(ex.Message);
                    TheLog.WriteLine("Error during execution: {0}", ex.Message);
                }
          
                if (exitCode == 0)
                {
                    return true;
                }
                else
                {
                    TheLog.WriteLine("Error <{0}> during execution: {1}",exitCode,standardError);
                    // The tool's captured error text becomes the exception message, with the exit
                    // code as the native error code.
                    throw new Win32Exception(exitCode, standardError);
                }
            }
            finally
            {
                // Runs on both success and throw, releasing the process handle.
                ApplicationProcess.Close();
            }
        }
    }
    /// <summary>
    /// Makes dependencies embedded as resources loadable by hooking assembly resolution when the
    /// module is initialised.
    /// </summary>
    internal class ModuleInitializer
    {
        /// <summary>
        /// Caches loaded assemblies by resource name so each embedded assembly is loaded only once;
        /// access is guarded by locking this dictionary.
        /// </summary>
        private static readonly Dictionary<string, Assembly> LoadedAssemblies = new Dictionary<string, Assembly>();
        /// <summary>
        /// The ModuleInitializer attribute makes the runtime call Run before any other code in this
        /// module, so the hook is in place before a dependency is needed.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        public static void Run()
        {
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomainAssemblyResolve);
        }
        /// <summary>
        /// Only the simple name of the requested assembly is used; version and culture are ignored.
        /// </summary>
        static Assembly CurrentDomainAssemblyResolve(object sender, ResolveEventArgs args)
        {
            string sNameSpace = typeof(ModuleInitializer).Namespace;
            string sResourceName = sNameSpace+".Resources." + new AssemblyName(args.Name).Name + ".dll";
            // The lock keeps concurrent resolve events from loading the same resource twice.
            lock (LoadedAssemblies)
            {
                Assembly assembly;
                if (!LoadedAssemblies.TryGetValue(sResourceName, out assembly))
                {
                    assembly = LoadAssemblyFromResource(sResourceName);
                    // A missing resource is not cached, so the lookup is retried on the next
                    // request; returning null lets the runtime's resolution fail normally.
                    if (assembly != null)
                        LoadedAssemblies[sResourceName] = assembly;
                }
                return assembly;
            }
        }
        private static Assembly LoadAssemblyFromResource(string sResourceName)
        {
            using (Stream Stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(sResourceName))
            {
                // A null stream means no resource exists under that name.
                if (Stream == null)
                {
                    return null;
                }
                byte[] data = new byte[Stream.Length];
                Stream.Read(data, 0, data.Length);
                // Loading from bytes gives the assembly no file location.
                Assembly Result = Assembly.Load(data);
                return Result;
            }
        }
    }

}

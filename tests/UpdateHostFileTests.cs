/*
 * Starts the host-file service in a scratch folder, calls it through WebserviceClient and checks
 * the resulting hosts file and the status values it records in the registry. Other tests check
 * command-line switch parsing and the rules of IsServerLocal.
 */
using System;
using System.IO;
using System.Threading;
using Garranix.Classes;
using Garranix.Tools;
using Microsoft.Win32;
using Xunit;
using Tools = Garranix.Tools.Tools;

namespace Tests
{
    public class UpdateHostFileTests
    {
        /// <summary>
        /// OpenSubKey returns null when the key is absent, so a missing key throws here. A missing
        /// value returns null, which is what the NotNull check on the error value relies on.
        /// </summary>
        private static object Status(string name)
        {
            using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\LORROLIO\Openstore"))
            {
                return key.GetValue(name);
            }
        }

        /// <summary>
        /// A new client is used for each call and is closed in finally, even when UpdateHostFile
        /// throws.
        /// </summary>
        private static bool Call(string storecenterHost)
        {
            // Mono's pipe listener makes a new socket after each connection it accepts; a client that comes in that
            // moment is reset. The per-user loop calls once in 47 minutes; here the calls follow each other.
            Thread.Sleep(200);
            var client = new WebserviceClient();
            try
            {
                return client.UpdateHostFile(storecenterHost);
            }
            finally
            {
                client.Close();
            }
        }

        [Fact]
        public void ServiceUpdatesTheHostsFileThroughThePipe()
        {
            TestRegistry.Require();
            // The system folder is "" under Mono, so the service's hosts file is drivers/etc/hosts in its folder.
            string folder = Path.Combine(Path.GetDirectoryName(Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH")), "updatehostfile");
            string etc = Path.Combine(folder, "drivers", "etc");
            // The folder is deleted first so leftovers from an earlier run, such as the
            // hosts-acatemp directory, cannot affect the results.
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            Directory.CreateDirectory(etc);
            // The old entry carries a mixed-case name and a trailing comment. The first call must
            // replace that line rather than add a second one.
            File.WriteAllText(Path.Combine(etc, "hosts"), "127.0.0.1 localhost\n10.9.9.9 StoreCenter # old\n");
            string cwd = Environment.CurrentDirectory;
            // The working directory is switched before the Service is created and started, and
            // restored in finally after Stop.
            Environment.CurrentDirectory = folder;
            var service = new Service();
            service.Start();
            try
            {
                Assert.True(Call("10.1.2.3"));
                Assert.Equal(new[] { "127.0.0.1 localhost", "10.1.2.3 storecenter" }, File.ReadAllLines(Path.Combine(etc, "hosts")));
                Assert.Equal(1, Status("UpdateHostFileStatus"));

                Assert.True(Call("10.1.2.4"));
                Assert.Equal(new[] { "127.0.0.1 localhost", "10.1.2.4 storecenter" }, File.ReadAllLines(Path.Combine(etc, "hosts")));

                // A host name instead of an address removes the entry and leaves only the
                // localhost line, yet the call still reports success.
                Assert.True(Call("storecenter.example"));
                Assert.Equal(new[] { "127.0.0.1 localhost" }, File.ReadAllLines(Path.Combine(etc, "hosts")));

                // The temp file beside hosts can't be written: the call fails and the error is recorded.
                Directory.CreateDirectory(Path.Combine(etc, "hosts-acatemp"));
                Assert.False(Call("10.1.2.5"));
                Assert.Equal(0, Status("UpdateHostFileStatus"));
                Assert.NotNull(Status("UpdateHostFileLastError"));
                Assert.Equal(new[] { "127.0.0.1 localhost" }, File.ReadAllLines(Path.Combine(etc, "hosts")));
            }
            finally
            {
                service.Stop();
                Environment.CurrentDirectory = cwd;
            }
        }

        [Fact]
        public void SwitchesAreParsedIntoCommandLine()
        {
            // Switches given with "/" or "-" and in any letter case set their properties; switches
            // not given stay false.
            var commandLine = CmdLineToClass.ParseArguments(new[] { "/install", "/SERVICE", "-log" }, new CommandLine());
            Assert.True(commandLine.Install);
            Assert.True(commandLine.Service);
            Assert.True(commandLine.Log);
            Assert.False(commandLine.Uninstall);
        }

        [Fact]
        public void IsServerLocalRules()
        {
            Assert.True(Tools.IsServerLocal(Environment.MachineName.ToUpperInvariant() + @"\LORROLIO"));
            Assert.True(Tools.IsServerLocal(@"(local)\LORROLIO"));
            Assert.True(Tools.IsServerLocal(@".\LORROLIO"));
            Assert.True(Tools.IsServerLocal("127.0.0.1"));
            Assert.False(Tools.IsServerLocal(@"STORE-SERVER\LORROLIO"));
        }
    }
}

/*
 * Seeds a service's Start DWORD in the test registry. It checks that RSDService reads 3 as
 * DemandStart, writes Disabled back, and reports Unknown for a service with no key.
 */
using Garranix.Classes;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class RSDServiceTests
    {
        [Fact]
        public void StartStateIsReadAndWrittenThroughTheRegistry()
        {
            // Must come before the key below is created.
            TestRegistry.Require();
            using (var key = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\TestSvc"))
            {
                key.SetValue("Start", 3, RegistryValueKind.DWord);
            }
            Assert.Equal(StartState.DemandStart, RSDService.GetServiceStartState("TestSvc"));

            Assert.True(RSDService.SetServiceStartState("TestSvc", StartState.Disabled));
            Assert.Equal(StartState.Disabled, RSDService.GetServiceStartState("TestSvc"));
            Assert.Equal(StartState.Unknown, RSDService.GetServiceStartState("NoSuchSvc"));
        }
    }
}

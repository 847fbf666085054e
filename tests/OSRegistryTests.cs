/*
 * Writes a config-files path through OSRegistry, reads it back, and checks that both calls succeed
 * and the value is unchanged.
 */
using LORROLIO.OpenStore.OSRegistry;
using Xunit;

namespace Tests
{
    public class OSRegistryTests
    {
        [Fact]
        public void SetThenGetReadsTheValueBack()
        {
            TestRegistry.Require();
            Assert.True(OSRegistry.SetConfigFiles(@"C:\OpenStore\TestConfig"));
            Assert.True(OSRegistry.GetConfigFiles(out string val));
            Assert.Equal(@"C:\OpenStore\TestConfig", val);
        }
    }
}

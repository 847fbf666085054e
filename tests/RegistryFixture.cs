using System;
using System.IO;

namespace Tests
{
    /// <summary>
    /// Mono keeps the registry in files; test.sh points MONO_REGISTRY_PATH at a folder of the test run.
    /// This guard stops a test from ever writing the machine's own registry.
    /// </summary>
    public static class TestRegistry
    {
        public static void Require()
        {
            string path = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
            if (string.IsNullOrEmpty(path) || path.StartsWith("/etc/mono", StringComparison.Ordinal))
                throw new InvalidOperationException("MONO_REGISTRY_PATH must name a folder of the test run");
            Directory.CreateDirectory(path);
        }
    }
}

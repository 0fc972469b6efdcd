using System;
using System.IO;
using Xunit;

// The configuration database keeps process-wide singletons (settings, storages, caches).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Torderel.ConfigDB.Tests
{
    /// <summary>
    /// The internal settings of the configuration database for the test process (read once per
    /// process): a registry node of its own, and this process may create a server's _version.fvt.
    /// </summary>
    internal static class TestEnvironment
    {
        static TestEnvironment()
        {
            string folder = Path.Combine(Path.GetTempPath(), "cdbtest_settings");
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "Torderel.ConfigDB.settings");
            File.WriteAllLines(file, new[]
            {
                "InternalTestConfigDbRegistryTargetNodeName=DATEVeG_UnitTest",
                "GtmProcessesForAutoCreateVersionFvt=xunit.console;mono",
            });
            Environment.SetEnvironmentVariable("TORDEREL_CONFIGDB_SETTINGS", file);
        }

        public static void Init()
        {
        }

        /// <summary>A new empty folder standing in for the ConfigDB share of a server.</summary>
        public static string NewServerFolder(string server)
        {
            string folder = Path.Combine(Path.GetTempPath(), "cdbtest_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("TFMLP_" + server, folder);
            return folder;
        }
    }
}

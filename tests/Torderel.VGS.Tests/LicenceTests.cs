using System;
using System.IO;
using System.Linq;
using Torderel.ConfigDB;
using Torderel.VGS.Data;
using Xunit;

namespace Torderel.VGS.Tests
{
    /// <summary>
    /// A checklist opens in a tab only with the checklist licence (K0008032) when ProCheck is
    /// installed (the configuration database's inventory, asked through the desktop host's
    /// installed environment); without a licence provider no licence is granted.
    /// </summary>
    public class LicenceTests
    {
        private const string ProCheck = "K0008032";

        static LicenceTests()
        {
            // the configuration database's settings for this process: a registry node of its own
            string file = Path.Combine(Path.GetTempPath(), "vgs-test-configdb", "Torderel.ConfigDB.settings");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllLines(file, new[] { "InternalTestConfigDbRegistryTargetNodeName=Torderel_VgsTest" });
            Environment.SetEnvironmentVariable("TORDEREL_CONFIGDB_SETTINGS", file);
        }

        [Fact]
        public void InstanceOpensWithoutProCheckAndIsRefusedWithProCheckInTheInventory()
        {
            var shell = new ShellPlugIns();
            shell.Boot();
            IConfigDB configDb = shell.RootWorkItem.Services.Get<IConfigDBManager>().ConfigDB;
            try
            {
                RemoveProCheck(configDb);
                var program = new VgsProgram(shell.RootWorkItem);
                var uniqueId = "lic-" + Guid.NewGuid().ToString("N");
                var processId = ExchangeData.StoreReleasedProcess(program, uniqueId, "Gewerbesteuer")[1].ProcessID.Value;
                var instance = program.BusinessController.DataController.CreateWorkflowInstance(new InstanceDescriptor { ProcessID = processId, InstanceClient = 4711, InstanceYear = 2024, InstanceName = "GewSt 2024" });

                program.BusinessController.RunInstance(instance);
                Assert.Equal(instance.InstanceID, Assert.Single(program.BusinessController.TabControlData).Id);

                configDb.AddComponent(ProCheck, "1.0");
                var withProCheck = new VgsProgram(shell.RootWorkItem).BusinessController;
                withProCheck.RunInstance(instance);
                Assert.Empty(withProCheck.TabControlData);
                Assert.Null(withProCheck.ActualSelectedTabDataBase);
            }
            finally
            {
                RemoveProCheck(configDb);
                shell.Shutdown();
            }
        }

        private static void RemoveProCheck(IConfigDB configDb)
        {
            if (configDb.GetComponents().Any(c => c.ComponentId == ProCheck))
                configDb.RemoveComponent(ProCheck);
        }
    }
}

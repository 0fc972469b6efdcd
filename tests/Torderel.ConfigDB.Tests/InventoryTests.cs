/*
 * Registers components locally and on a server, then reads them back by id through a new factory
 * instance. Program paths are built from the fixed directory, the program directory and its
 * extension, and a workstation registration takes its config path from the same component on its
 * server.
 */
using System;
using System.IO;
using System.Linq;
using Torderel.ConfigDB;
using Xunit;

namespace Torderel.ConfigDB.Tests
{
    /// <summary>Components and their paths, versions and texts by id.</summary>
    public class InventoryTests
    {
        [Fact]
        public void ComponentIsFoundByIdWithItsPathsAndVersion()
        {
            TestEnvironment.Init();
            string baseDir = Path.Combine(Path.GetTempPath(), "cdbtest_prog_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(baseDir);

            IConfigDB db = ConfigDBFactory.CreateConfigDBInstance();
            // Removing first lets the component be added again with known values, whatever an
            // earlier run left behind.
            if (db.GetComponents().Any(c => c.ComponentId == "B0001502"))
            {
                db.RemoveComponent("B0001502");
            }
            IConfigComponent created = db.AddComponent("B0001502", "14.10");
            created.SetInstallType(ConfigInstallType.Standalone, string.Empty);
            created.FixedProgDir = baseDir;
            created.ProgDir = "Programm";
            created.ProgDirExtension = "B1502";
            created.ProductName = "Konfigurationsdatenbank";
            created.BuildNumber = 7;

            IConfigComponent found = ConfigDBFactory.CreateConfigDBInstance().GetComponent("B0001502");
            Assert.Equal("14.10", found.MainVersion);
            // ProgPath joins FixedProgDir, ProgDir and ProgDirExtension: baseDir, "Programm" and
            // "B1502" give baseDir\Programm.B1502.
            Assert.Equal(baseDir + "\\Programm.B1502", found.ProgPath);
            Assert.Equal("Konfigurationsdatenbank", found.ProductName);
            Assert.Equal(7, found.BuildNumber);
            Assert.Equal(ConfigInstallType.Standalone, found.InstallType);
        }

        [Fact]
        public void WorkstationReadsTheConfigPathOfItsServer()
        {
            TestEnvironment.Init();
            string server = "UTSRV" + Environment.TickCount % 10000;
            TestEnvironment.NewServerFolder(server);
            string dir = Path.Combine(Path.GetTempPath(), "cdbtest_cfg_" + Guid.NewGuid().ToString("N"));
            IConfigDB db = ConfigDBFactory.CreateConfigDBInstance();
            // The server copy of K0000129 carries the ConfigPath; the local registration below
            // does not set one.
            IConfigComponent onServer = db.GetServerDB(server).AddComponent("K0000129", "01.00");
            onServer.SetInstallType(ConfigInstallType.Server, string.Empty);
            onServer.ConfigPath = dir;
            if (db.GetComponents().Any(c => c.ComponentId == "K0000129"))
            {
                db.RemoveComponent("K0000129");
            }
            // The workstation install type names the server it belongs to.
            db.AddComponent("K0000129", "01.00").SetInstallType(ConfigInstallType.Workstation, server);

            // The local component reports the ConfigPath that was set on its server.
            Assert.Equal(dir, ConfigDBFactory.CreateConfigDBInstance().GetComponent("K0000129").ConfigPath);
        }

        [Fact]
        public void UnknownComponentIdIsAnError()
        {
            TestEnvironment.Init();
            // No component is registered as X9999999; reading ProgPath makes the lookup throw.
            Assert.Throws<ConfigException>(() => ConfigDBFactory.CreateConfigDBInstance().GetComponent("X9999999").ProgPath.ToString());
        }
    }
}

/*
 * Runs the external console against the local configuration database. InstallConsole copies the
 * console executable and the test assemblies into the program folder of component B0001502, and
 * PrepareComponent re-creates K0000127 with one data category. Each test installs the console
 * before acting, because the calls under test start it or load it from that folder. The two tests
 * that switch to a central configuration server reset the setting in a finally block, so later
 * tests in the same process run without it.
 */
using System;
using System.IO;
using System.Linq;
using Torderel.ConfigDB;
using Torderel.ConfigDB.ConfigDBComSlim;
using Xunit;

namespace Torderel.ConfigDB.Tests
{
    /// <summary>The external console CdbConsolePro (stand-in under stubs/) started or loaded from B0001502's program folder.</summary>
    public class CdbConsoleTests
    {
        /// <summary>
        /// Component whose data category "Data" the tests create paths for and publish;
        /// PrepareComponent removes and re-adds it on every call.
        /// </summary>
        private const string ComponentId = "K0000127";

        /// <summary>
        /// Copies the console and the assemblies it needs into the program folder of B0001502 (the
        /// configuration database's own component), registering the component first where needed.
        /// </summary>
        private static string InstallConsole()
        {
            // Must run before any factory call, as in every test in these files.
            TestEnvironment.Init();
            string folder = null;
            IConfigDB db = ConfigDBFactory.CreateConfigDBInstance();
            // An existing B0001502 is reused when its ProgPath can be read; otherwise it is
            // removed and registered again below.
            if (db.GetComponents().Any(c => c.ComponentId == "B0001502"))
            {
                try
                {
                    folder = db.GetComponent("B0001502").ProgPath;
                }
                catch (ConfigException)
                {
                    // Removes the component, which leaves folder null and so sends control into
                    // the registration branch.
                    db.RemoveComponent("B0001502");
                }
            }
            if (folder == null)
            {
                IConfigComponent component = db.AddComponent("B0001502", "14.10");
                component.SetInstallType(ConfigInstallType.Standalone, string.Empty);
                // A fresh GUID in the base folder keeps runs from sharing one program folder.
                component.FixedProgDir = Path.Combine(Path.GetTempPath(), "cdbtest_prog_" + Guid.NewGuid().ToString("N"));
                component.ProgDir = "Programm";
                component.ProgDirExtension = "B1502";
                // Read back through a new instance, so the path comes from the stored settings,
                // e.g. FixedProgDir "…\cdbtest_prog_ab12…", ProgDir "Programm" and extension
                // "B1502" give "…\cdbtest_prog_ab12…\Programm.B1502".
                folder = ConfigDBFactory.CreateConfigDBInstance().GetComponent("B0001502").ProgPath;
            }
            // Writes 0 as an unsigned value to InstallInfos\InstallCanceled under the version base
            // key; on a fresh registration, writing the value creates both the key and the entry.
            db.GetComponent("B0001502").GetComponentOrPackageVersionBaseKey(true, true, false).GetKey("InstallInfos").GetEntry("InstallCanceled").Value = 0u;
            Directory.CreateDirectory(folder);
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            // Every DLL from the test output folder goes along, so the console finds its
            // assemblies next to it; passing true lets a rerun overwrite earlier copies.
            foreach (string dll in Directory.GetFiles(bin, "*.dll"))
            {
                File.Copy(dll, Path.Combine(folder, Path.GetFileName(dll)), true);
            }
            File.Copy(Path.Combine(bin, "CdbConsolePro.exe"), Path.Combine(folder, "CdbConsolePro.exe"), true);
            // The same executable is copied a second time under the AsAdmin name, so both file
            // names exist in the program folder.
            File.Copy(Path.Combine(bin, "CdbConsolePro.exe"), Path.Combine(folder, "CdbConsoleProAsAdmin.exe"), true);
            return folder;
        }

        /// <summary>
        /// Drops any earlier K0000127 so each test starts from version 01.00, a standalone install
        /// and the single category "Data" described as "Daten".
        /// </summary>
        private static void PrepareComponent()
        {
            IConfigDB db = ConfigDBFactory.CreateConfigDBInstance();
            if (db.GetComponents().Any(c => c.ComponentId == ComponentId))
            {
                db.RemoveComponent(ComponentId);
            }
            IConfigComponent component = db.AddComponent(ComponentId, "01.00");
            component.SetInstallType(ConfigInstallType.Standalone, string.Empty);
            component.AddDataCategory("Data", "Daten");
        }

        [Fact]
        public void SlimAxCreatesAndDeletesDataPathThroughTheConsole()
        {
            InstallConsole();
            PrepareComponent();
            string dir = Path.Combine(Path.GetTempPath(), "cdbtest_data_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // "cdbtest_data_" is 13 characters long, so Substring(13, 8) takes the first eight hex
            // digits of the GUID, e.g. "cdbtest_data_3f9a0c12…" gives "Konsole 3f9a0c12".
            string description = "Konsole " + Path.GetFileName(dir).Substring(13, 8);
            var slimAx = new CdbTorderelDirectorySlimAx();

            // The returned index must match the InternalIndex stored for the new path, which the
            // asserts below check through a fresh instance.
            int index = slimAx.CreateAvailableDirectoryWithUAC(ComponentId, "Data", null, dir, description);

            IConfigAvailableDirectory created = ConfigDBFactory.CreateConfigDBInstance().GetAvailableDirectory(dir, ComponentId, "Data");
            Assert.Equal(description, created.Description);
            Assert.Equal(created.InternalIndex, index);

            slimAx.DeleteAvailableDirectoryWithUAC(ComponentId, "Data", null, index);

            // After the delete, a lookup of the same path, component and category returns null
            // rather than throwing.
            Assert.Null(ConfigDBFactory.CreateConfigDBInstance().GetAvailableDirectory(dir, ComponentId, "Data"));
        }

        [Fact]
        public void CentralConfigurationLoadsTheConsoleForTheTargetUnc()
        {
            InstallConsole();
            // The tick count modulo 10000 gives each run its own server name, e.g. 1234567 ms
            // gives "UTCCS4567".
            string server = "UTCCS" + Environment.TickCount % 10000;
            TestEnvironment.NewServerFolder(server);
            IConfigDB db = ConfigDBFactory.CreateConfigDBInstance();
            db.CentralConfigurationServer = server;
            try
            {
                IConfigKey published = ConfigDBFactory.CreateConfigDBInternInstance().GetRootCentralConfiguration().GetKey(@"Components\PublishedDataEnvironments");
                // The published key is named by machine and by component id plus category,
                // "UTWS01\K0000127.Data"; GetTargetUnc has to find its Unc value from the
                // component and category alone.
                published.GetKey(@"UTWS01\" + ComponentId + ".Data").GetEntry("Unc").Value = @"\\UTSRV\Daten\Kanzlei";

                Assert.Equal(@"\\UTSRV\Daten\Kanzlei", db.GetCentralConfiguration().GetTargetUnc(ComponentId, "Data", null, null));
            }
            finally
            {
                // Clearing the server name turns central configuration off again for the tests
                // that follow.
                db.CentralConfigurationServer = string.Empty;
            }
        }

        [Fact]
        public void SettingAServerInstallDirectoryStartsThePublishingConsole()
        {
            InstallConsole();
            PrepareComponent();
            string server = "UTPUB" + Environment.TickCount % 10000;
            TestEnvironment.NewServerFolder(server);
            IConfigDB db = ConfigDBFactory.CreateConfigDBInstance();
            db.CentralConfigurationServer = server;
            try
            {
                // Empties the LastAction entry of the user environment before the call.
                db.GetAppSectionCurrentUser(ConfigKeySection.UserEnv).GetKey(@"ConfigDB\IntelligentDataEnvironmentHandling").GetEntry("LastAction").Value = string.Empty;
                // The cast to the business-logic class is what gives access to
                // SetInstallDataServer.
                var data = (Torderel.ConfigDB.BusinessLogic.ConfigDataCategory)db.GetComponent(ComponentId).GetDataCategory("Data");

                // what SetInstallDirectory passes on for a data path on a server
                data.SetInstallDataServer(new Torderel.ConfigDB.Datatypes.DatatypeMachineName(server), new Torderel.ConfigDB.Datatypes.DatatypeDirPathInternalIndex(1));

                IConfigKey environment = ConfigDBFactory.CreateConfigDBInternInstance().GetRootCentralConfiguration()
                    .GetKey(@"Components\PublishedDataEnvironments\" + Environment.MachineName);
                // Polls up to 200 times at 100 ms, about 20 seconds, for the console to write
                // LastPublished under this machine's key.
                for (int wait = 0; wait < 200 && !environment.ExistsEntry("LastPublished"); wait++)
                {
                    System.Threading.Thread.Sleep(100);
                    // Clears the runtime storages after each wait, so the next ExistsEntry reads
                    // the stored state again.
                    Torderel.ConfigDB.Intern.ConfigDBIntern.ClearAllRuntimeDataBaseStorages();
                }
                Assert.True(environment.ExistsEntry("LastPublished"));
            }
            finally
            {
                db.CentralConfigurationServer = string.Empty;
            }
        }
    }
}

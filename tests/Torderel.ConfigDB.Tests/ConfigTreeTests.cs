/*
 * Exercises the raw configuration tree: keys and entries on the local root, the server root stored
 * as files in a server folder, error reporting for missing entries, and the public machine
 * section. Every test writes through one factory instance and reads back through a new one, so the
 * values checked are the stored ones.
 */
using System;
using System.IO;
using System.Linq;
using Torderel.ConfigDB;
using Xunit;

namespace Torderel.ConfigDB.Tests
{
    /// <summary>The configuration tree on the registry and on the stream files of a server folder.</summary>
    public class ConfigTreeTests
    {
        [Fact]
        public void RegistryTreeWritesAndReadsKeysAndEntries()
        {
            TestEnvironment.Init();
            var intern = ConfigDBFactory.CreateConfigDBInternInstance();
            // A GUID in the path gives each run its own key under UnitTest.
            string path = @"UnitTest\Tree" + Guid.NewGuid().ToString("N");
            IConfigKey key = intern.GetRootLocal().GetKey(path);
            key.GetEntry("Text").Value = "Wert";
            key.GetEntry("Number").Value = 42u;
            // Setting Value on a key writes its default value, which creates the subkey "Sub".
            key.GetKey("Sub").Value = "Default";

            IConfigKey reread = ConfigDBFactory.CreateConfigDBInternInstance().GetRootLocal().GetKey(path);
            Assert.Equal("Wert", reread.GetEntry("Text").Value);
            // Converted with Convert.ToUInt32, so the check holds whatever integer type the entry
            // comes back as.
            Assert.Equal(42u, Convert.ToUInt32(reread.GetEntry("Number").Value));
            // Sub must be the only subkey, and its name is compared ignoring case.
            Assert.Equal("sub", Assert.Single(reread.GetKeys()).Name, StringComparer.OrdinalIgnoreCase);
            Assert.Equal("Default", reread.GetKey("Sub").Value);

            // Removes the whole subtree, which the next line confirms is gone.
            intern.GetRootLocal().RemoveKey(path);
            Assert.False(intern.GetRootLocal().ExistsKey(path));
        }

        [Fact]
        public void ServerTreeLivesInStreamFilesOfTheServerFolder()
        {
            TestEnvironment.Init();
            string server = "UTSRV" + Environment.TickCount % 10000;
            string folder = TestEnvironment.NewServerFolder(server);

            var intern = ConfigDBFactory.CreateConfigDBInternInstance();
            IConfigKey root = intern.GetRootServer(server);
            root.GetKey(@"Components\B0001502").GetEntry("ProgPath").Value = @"C:\Torderel\Programm";

            // Passes if a "_version.fvt" file exists either next to the folder with the folder's
            // name as prefix or inside the folder itself.
            Assert.NotEmpty(Directory.GetFiles(Path.GetDirectoryName(folder), Path.GetFileName(folder) + "*_version.fvt").Concat(Directory.GetFiles(folder, "_version.fvt")));
            Assert.Equal(@"C:\Torderel\Programm", ConfigDBFactory.CreateConfigDBInternInstance().GetRootServer(server).GetKey(@"Components\B0001502").GetEntry("ProgPath").Value);
        }

        [Fact]
        public void ServerWithItsConfigFolderIsVisible()
        {
            TestEnvironment.Init();
            string server = "UTVIS" + Environment.TickCount % 10000;
            TestEnvironment.NewServerFolder(server);
            ConfigDBFactory.CreateConfigDBInternInstance().GetRootServer(server).GetKey(@"Components\B0001502").GetEntry("ProgPath").Value = @"C:\Torderel\Programm";

            // After an entry has been written under the server root, the server shows as visible.
            Assert.True(ConfigDBFactory.CreateConfigDBInstance().GetServerDB(server).Visible);
        }
    

        [Fact]
        public void MissingEntryIsReportedWithItsErrorIdAndText()
        {
            TestEnvironment.Init();
            IConfigKey key = ConfigDBFactory.CreateConfigDBInternInstance().GetRootLocal().GetKey(@"UnitTest\Missing");
            key.GetEntry("Present").Value = "1";

            // Reading Value of an absent entry throws; the ToString call makes sure Value is
            // actually read.
            var ex = Assert.Throws<ConfigException>(() => key.GetEntry("Absent").Value.ToString());

            // KD00017 is the id reported for a missing entry, and the message names the entry.
            Assert.Equal("KD00017", ex.Id);
            Assert.Contains("Absent", ex.Message);
        }
    

        [Fact]
        public void PublicApiOpensTheMachineSectionForReadAndWrite()
        {
            TestEnvironment.Init();
            IConfigDB configDb = ConfigDBFactory.CreateConfigDBInstance();
            // Reaches the machine-wide ConfigDB section through the public interface; the key path
            // is created when the entry is written.
            IConfigKey key = configDb.GetAppSectionMachine(ConfigKeySection.ConfigDB).GetKey(@"Readme\Example");
            key.GetEntry("Greeting").Value = "Hallo";

            IConfigKey again = ConfigDBFactory.CreateConfigDBInstance().GetAppSectionMachine(ConfigKeySection.ConfigDB).GetKey(@"Readme\Example");
            Assert.Equal("Hallo", again.GetEntry("Greeting").Value);
        }
    }
}

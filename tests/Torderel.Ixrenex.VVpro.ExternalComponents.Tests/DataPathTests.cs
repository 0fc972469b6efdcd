/*
 * Tests DataPathManager wired as the program wires it: a real ConnectionManager and Dimitra,
 * interface doubles for IEuvvLfUManager and the environment, and a MessageServiceDouble that
 * records the ids of shown messages. Each test instance gets a fresh temporary data path and a
 * connection key for vvpro.mdf inside it. Database.SetVersion and Database.GetVersion write and
 * read the stored version around each call. The cases cover writing DPSetup.xml, converting a
 * database below 008, the compatibility level for each version, and refusing a version that is too
 * old.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Torderel.Framework.Data;
using Torderel.Framework.Environment;
using Torderel.Ixrenex.VVpro.Business;
using Torderel.Ixrenex.VVpro.ExternalComponents;
using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Stubs.Dimitra;
using Xunit;

namespace Torderel.Ixrenex.VVpro.ExternalComponents.Tests
{
    /// <summary>
    /// The data-path setup, the version check and the database conversion below version 008,
    /// through DataPathManager as the program builds it (its services given to the constructor). The
    /// data path's database is "vvpro.mdf" on the MariaDB server; the version table of Database.
    /// </summary>
    [Collection("VersionTable")]
    public class DataPathTests
    {
        private const string ComponentId = "VVPRO-TEST-KOMP";
        private readonly ConnectionManager connectionManager = new ConnectionManager();
        private readonly MessageServiceDouble messages = new MessageServiceDouble();
        private readonly string connectionKey;
        /// <summary>
        /// xUnit creates a new instance for every test, so the GUID gives each test its own data
        /// folder.
        /// </summary>
        private readonly string dataPath = Path.Combine(Path.GetTempPath(), "vvpro-datapath-" + Guid.NewGuid().ToString("N"));

        public DataPathTests()
        {
            Database.EnsureCreated();
            // The key is registered for vvpro.mdf under the data path with the user D_VVPRO_USER,
            // and the tests pass it on to the manager.
            this.connectionKey = this.connectionManager.AddNewGenerateKey(Path.Combine(this.dataPath, "vvpro.mdf"), "D_VVPRO_USER");
        }

        private DataPathManager CreateManager()
        {
            // HoleGueltigeProgrammKomponentenId answers ComponentId, and the data-path test
            // expects this id in DPSetup.xml.
            IEuvvLfUManager lfu = InterfaceDouble<IEuvvLfUManager>.Create(new Dictionary<string, Func<object[], object>> { { "HoleGueltigeProgrammKomponentenId", a => ComponentId } });
            // the program folder holds the conversion instructions (the DimitraData.xml of Torderel.Ixrenex.VVpro.ExternalComponents, copied beside the tests)
            IComponent program = InterfaceDouble<IComponent>.Create(new Dictionary<string, Func<object[], object>> { { "ProgPath", a => AppDomain.CurrentDomain.BaseDirectory } });
            // GetComponent returns the program double only for ComponentId and null for any other
            // id, so only that component leads to the folder holding the conversion instructions.
            IEnvironmentManager environment = InterfaceDouble<IEnvironmentManager>.Create(new Dictionary<string, Func<object[], object>> { { "GetComponent", a => (string)a[0] == ComponentId ? program : null } });
            return new DataPathManager(new Dimitra(this.connectionManager), lfu, this.connectionManager, this.messages, environment);
        }

        [Fact]
        public void The_data_path_setup_sets_up_the_data_path_for_the_program_component()
        {
            // The arguments are the data path, the component version and the product name; the
            // version must come back in the ComponentVersion attribute.
            this.CreateManager().ExecuteDataPathSetup(this.dataPath, "8.0", "EU-Vorsteuervergütung 2026");

            // Single() also asserts that exactly one DataCategory was written.
            XElement category = XDocument.Load(Path.Combine(this.dataPath, "DPSetup.xml")).Root.Elements("DataCategory").Single();
            Assert.Equal("DATA", (string)category.Attribute("Name"));
            Assert.Equal(ComponentId, (string)category.Attribute("ComponentId"));
            Assert.Equal("8.0", (string)category.Attribute("ComponentVersion"));
        }

        [Fact]
        public void A_database_below_version_008_is_converted_to_008()
        {
            // 005 lies between the lowest convertible version (004, by the theory below) and 008,
            // so a conversion has to run.
            Database.SetVersion("005");

            bool ok = this.CreateManager().EnsureDatabaseHasCorrectVersion(ComponentId, this.dataPath, this.connectionManager, this.connectionKey, "vvpro.mdf");

            Assert.True(ok);
            Assert.Equal("008", Database.GetVersion());
            // A successful conversion must show no message at all.
            Assert.Empty(this.messages.Shown);
        }

        /// <summary>
        /// These rows mark the boundaries: 008 and 009 are compatible, 004 to 007 need a
        /// conversion, and 003 cannot be converted. For example, 007 sits just below the target and
        /// 003 just below the convertible range.
        /// </summary>
        [Theory]
        [InlineData("008", DatabaseCompatibilityLevel.Compatible)]
        [InlineData("009", DatabaseCompatibilityLevel.Compatible)]
        [InlineData("004", DatabaseCompatibilityLevel.DatabaseSetupNeeded)]
        [InlineData("007", DatabaseCompatibilityLevel.DatabaseSetupNeeded)]
        [InlineData("003", DatabaseCompatibilityLevel.NotCompatible)]
        public void The_compatibility_level_follows_the_stored_version(string version, DatabaseCompatibilityLevel expected)
        {
            Database.SetVersion(version);

            Assert.Equal(expected, this.CreateManager().CheckDatabaseCompatibilityLevel(this.connectionKey));
        }

        [Fact]
        public void A_database_too_old_to_convert_is_refused_with_message_EVV00157_and_left_as_it_is()
        {
            Database.SetVersion("003");

            bool ok = this.CreateManager().EnsureDatabaseHasCorrectVersion(ComponentId, this.dataPath, this.connectionManager, this.connectionKey, "vvpro.mdf");

            Assert.False(ok);
            // The refusal is reported once, as EVV00157, and the stored version staying at 003
            // shows that no conversion step ran.
            Assert.Equal(new[] { "EVV00157" }, this.messages.Shown);
            Assert.Equal("003", Database.GetVersion());
        }

        [Fact]
        public void A_current_database_is_not_converted()
        {
            Database.SetVersion("008");

            // The second argument points to a folder that does not exist. Getting true back shows
            // that at 008 the conversion runs no step that would need that folder.
            Assert.True(this.CreateManager().ExecuteDatabaseTrafos(this.dataPath, "/nonexistent", this.connectionManager, this.connectionKey, "vvpro.mdf"));
            Assert.Equal("008", Database.GetVersion());
        }
    }
}

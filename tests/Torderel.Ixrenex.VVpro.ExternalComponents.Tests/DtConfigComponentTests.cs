using System;
using System.Collections.Generic;
using System.IO;
using Torderel.DataAdaption.Interop;
using Torderel.Ixrenex.VVpro.DtConfigComponent;
using Xunit;

namespace Torderel.Ixrenex.VVpro.ExternalComponents.Tests
{
    /// <summary>
    /// The ConfigComponent of Torderel.Ixrenex.VVpro.DtConfigComponent as the DataTrafo tool uses it: initialize with the tool's console
    /// (its own framework host starts from the embedded host configuration), then the state and the
    /// remaining runtime of a data package from the version in its database (vvpro.mdf of the data
    /// path: the database vvpro on the server of app.config).
    /// </summary>
    [Collection("VersionTable")]
    public class DtConfigComponentTests : IDisposable
    {
        private readonly ConsoleDouble console = new ConsoleDouble();
        private readonly IDvDTConfig component = new ConfigComponent();
        private readonly string dataPath = Path.Combine(Path.GetTempPath(), "vvpro-dp");

        public DtConfigComponentTests()
        {
            Database.EnsureCreated();
            this.component.initialize(this.console, "8.0", "8.0.1.0");
        }

        public void Dispose()
        {
            this.component.destroy();
        }

        [Fact]
        public void A_package_of_version_005_must_be_converted_and_its_condition_goes_to_the_console()
        {
            Database.SetVersion("005");

            Assert.Equal(DPState.state_obsolete, this.component.getDPState("WS01", this.dataPath, "DATA", DPLocation.location_localWS));
            Assert.Equal(2, this.component.getDPRuntimeMinutes("WS01", this.dataPath, "DATA", DPLocation.location_localWS));
            Assert.Equal(new[] { "005|vvpro", "005|vvpro" }, this.console.Conditions);
        }

        [Theory]
        [InlineData("008", DPState.state_ok, -1)]
        [InlineData("010", DPState.state_ok, -1)]
        [InlineData("003", DPState.state_obsolete_nottransformable, -1)]
        [InlineData("000", DPState.state_obsolete_nottransformable, -1)]
        [InlineData(null, DPState.state_unknown_error, -1)]
        public void The_state_follows_the_stored_version(string version, DPState state, int minutes)
        {
            Database.SetVersion(version);

            Assert.Equal(state, this.component.getDPState("WS01", this.dataPath, "DATA", DPLocation.location_localWS));
            Assert.Equal(minutes, this.component.getDPRuntimeMinutes("WS01", this.dataPath, "DATA", DPLocation.location_localWS));
        }

        /// <summary>The DataTrafo tool's console: keeps the condition strings it is given.</summary>
        private sealed class ConsoleDouble : IDvDTConsole
        {
            public List<string> Conditions { get; } = new List<string>();

            public void setConditionString(string wszConditionString)
            {
                this.Conditions.Add(wszConditionString);
            }
        }
    }
}

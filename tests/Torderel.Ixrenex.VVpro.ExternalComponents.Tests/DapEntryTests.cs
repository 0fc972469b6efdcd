/*
 * Drives the entry plug-in through the desktop host that HostFixture starts once and shares with
 * every class in the Host collection. One test checks the entry's prerequisites and its context
 * link. The other registers a manager double that answers ProgrammPath, adds the entry's component
 * configuration and starts the entry. It then checks that the business component plug-in was
 * loaded and that the message service was set up with that path. Services added to the shared
 * host, and the static MessageServiceDouble.SourcesSetUp, stay in place for later tests in the
 * collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Torderel.Arbeitsplatz.Core;
using Torderel.Arbeitsplatz.Core.Business;
using Torderel.Arbeitsplatz.Core.PlugInInterfaces;
using Torderel.Arbeitsplatz.Core.PlugIns;
using Torderel.Framework.PlugInModel;
using Torderel.Ixrenex.VVpro.Business;
using Xunit;

namespace Torderel.Ixrenex.VVpro.ExternalComponents.Tests
{
    /// <summary>
    /// The desktop host (stand-in) calls Torderel.Ixrenex.VVpro.DapEntry.DapEntryPlugIn's entry points: prerequisites, context links, and the
    /// UI work item whose start loads the VVpro business component plug-in (named in the entry's
    /// configuration context) and sets up the message service from the program path.
    /// </summary>
    [Collection("Host")]
    public class DapEntryTests
    {
        private const string ProgrammPath = "/opt/torderel/vvpro/";
        private readonly HostFixture fixture;

        public DapEntryTests(HostFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void The_entry_reports_no_prerequisites_and_always_shows_its_context_link()
        {
            EntryPlugIn entry = this.fixture.Host.OpenEntryPlugIn("Torderel.Ixrenex.VVpro.DapEntry.DapEntryPlugIn");

            Assert.Empty(this.fixture.Host.GetPrerequisites(entry));
            // The context list is empty and the third argument is null, so the link must be
            // enabled and visible even when nothing is selected.
            ContextEntryValidation link = this.fixture.Host.ValidateContextLink(entry, new List<IActiveObjectContext>(), null);
            Assert.True(link.IsEnabled);
            Assert.True(link.IsVisible);
        }

        [Fact]
        public void Starting_the_entry_loads_the_business_component_and_sets_up_the_message_source()
        {
            ArbeitsplatzHost host = this.fixture.Host;
            // Only ProgrammPath is answered; any other ITorderelManager member used during the
            // start throws NotSupportedException.
            host.RootWorkItem.Services.Add<ITorderelManager>(InterfaceDouble<ITorderelManager>.Create(new Dictionary<string, Func<object[], object>> { { "ProgrammPath", a => ProgrammPath } }));
            // The configuration file copied beside the tests names the business component plug-in
            // that the entry loads on start.
            host.AddComponentContext("Torderel.Ixrenex.VVpro.DapEntry", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DapEntry.config.xml"));
            EntryPlugIn entry = host.OpenEntryPlugIn("Torderel.Ixrenex.VVpro.DapEntry.DapEntryPlugIn");

            IUIWorkItemEntryPoint started = host.StartEntry(entry, host.GetPrerequisites(entry));

            Assert.IsType<Torderel.Ixrenex.VVpro.DapEntry.DapEntryPlugIn.UIWorkItemEntryPoint>(started);
            // The business component is looked up by its plug-in name among all plug-ins known to
            // the host's plug-in manager.
            Assert.Contains(host.RootWorkItem.Services.Get<IPlugInManager>().PlugIns.Cast<IPlugInInfo>(), p => p.PlugInName == "Torderel.Ixrenex.VVpro.DapEntry.BusinessLogic.Component");
            // Exactly one source must have been set up, with the program path passed through
            // unchanged. SourcesSetUp is static and never cleared, so it collects every setup made
            // during the run.
            Assert.Equal(new[] { ProgrammPath }, MessageServiceDouble.SourcesSetUp);
        }
    }

    /// <summary>The desktop host stand-in, started once from its configuration beside the tests.</summary>
    public sealed class HostFixture : IDisposable
    {
        /// <summary>
        /// Starting the host reads its configuration from the test folder; Dispose stops the host
        /// after the collection's last test.
        /// </summary>
        public HostFixture()
        {
            this.Host = new ArbeitsplatzHost();
            this.Host.Start();
        }

        public ArbeitsplatzHost Host { get; private set; }

        public void Dispose()
        {
            this.Host.Stop();
        }
    }

    /// <summary>
    /// Binds the name Host to HostFixture, so xUnit creates a single fixture for all classes in
    /// that collection and runs their tests one after another.
    /// </summary>
    [CollectionDefinition("Host")]
    public sealed class HostCollection : ICollectionFixture<HostFixture>
    {
    }
}

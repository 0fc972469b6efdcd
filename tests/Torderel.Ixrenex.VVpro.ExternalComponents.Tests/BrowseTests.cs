/*
 * Tests the client browse dialog end to end. Each test arms a Windows Forms timer that plays the
 * user's part, then calls SddFacade.Browse, which shows the modal BrowsingForm and blocks until it
 * closes. The timer's ticks arrive on the same thread inside the modal loop; each tick looks for
 * the visible dialog and, once it finds it, stops the timer and sets DialogResult, which closes
 * the dialog. The clients listed come from the master data written in the constructor.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Torderel.Ixrenex.VVpro.ExternalComponents;
using Torderel.Sdd.UI.ClientInterfaces;
using Xunit;

namespace Torderel.Ixrenex.VVpro.ExternalComponents.Tests
{
    /// <summary>
    /// Browsing: SddFacade.Browse() opens the client browsing dialog of the master-data UI
    /// (stand-in, under Xvfb) with the EO clients; the user picks one and Browse returns its id.
    /// </summary>
    [Collection("Host")]
    public class BrowseTests
    {
        private readonly HostFixture fixture;

        public BrowseTests(HostFixture fixture)
        {
            this.fixture = fixture;
            MasterData.EnsureWritten();
            // The window service is added only if it is absent, because the host fixture is shared
            // by every class in the Host collection.
            if (this.fixture.Host.RootWorkItem.Services.Get<IWindowPresentationService>() == null)
            {
                this.fixture.Host.RootWorkItem.Services.Add<IWindowPresentationService>(new BrowsingWindowPresentationService());
            }
        }

        [Fact]
        public void Browse_lists_the_EO_clients_and_returns_the_one_the_user_picks()
        {
            var facade = new SddFacade(this.fixture.Host.RootWorkItem);
            string[] listed = null;
            // A Forms timer ticks on the UI message loop, so it still runs while the modal
            // dialog's loop is active. Polling every 100 ms covers the time before the dialog
            // becomes visible.
            var user = new Timer { Interval = 100 };
            user.Tick += (sender, e) =>
            {
                BrowsingForm dialog = Application.OpenForms.OfType<BrowsingForm>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                {
                    return;
                }

                // The timer is stopped first so that later ticks do not act on the closing dialog
                // again.
                user.Stop();
                // Column 1 of each row holds the client name. Only the EO client is expected, so
                // the non-EO client in the master data must not be listed.
                listed = dialog.Entries.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
                // The selected row is what Browse reads back as the user's pick when the result is
                // OK.
                dialog.Entries.Items[0].Selected = true;
                dialog.DialogResult = DialogResult.OK;
            };
            user.Start();

            Guid picked = facade.Browse();

            Assert.Equal(new[] { "EO-Mandant Muster" }, listed);
            Assert.Equal(MasterData.EoClientId, picked);
        }

        [Fact]
        public void Browse_returns_no_id_when_the_user_cancels()
        {
            var facade = new SddFacade(this.fixture.Host.RootWorkItem);
            var user = new Timer { Interval = 100 };
            user.Tick += (sender, e) =>
            {
                BrowsingForm dialog = Application.OpenForms.OfType<BrowsingForm>().FirstOrDefault(f => f.Visible);
                if (dialog != null)
                {
                    user.Stop();
                    dialog.DialogResult = DialogResult.Cancel;
                }
            };
            user.Start();

            // Cancelling yields Guid.Empty rather than throwing.
            Assert.Equal(Guid.Empty, facade.Browse());
        }
    }
}

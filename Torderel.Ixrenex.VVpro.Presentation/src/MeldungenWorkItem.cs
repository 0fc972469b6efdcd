using System.ComponentModel;
using System.Windows.Forms;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.Windows.Forms;
using Torderel.Ixrenex.VVpro.Business;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    /// <summary>
    /// The tool window's messages of the main screen (<see cref="Globals.InstanceKeys.MeldungenWorkItem"/>): their view in
    /// the shell's workspace <see cref="Globals.Workspaces.MeldungenToolWindow"/>. A shell without that workspace is given
    /// one, at the bottom of its window, shown while it lists messages.
    /// </summary>
    public class MeldungenWorkItem : UIWorkItem
    {
        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            NavigationWorkItem.ShowInToolWindow(this, Globals.Workspaces.MeldungenToolWindow, new DeckWorkspace { Name = "meldungenWorkspace", Dock = DockStyle.Bottom, Height = 120 }, Globals.View.MeldungenView, typeof(MeldungenView));

            // The messages take their room below the screens only while there are some.
            var meldungen = ((MessageService)this.Services.Get<IMessageService>(true)).ToolWindowMessages;
            var area = (Control)this.Workspaces.Get(Globals.Workspaces.MeldungenToolWindow);
            ListChangedEventHandler show = (sender, e) => area.Visible = meldungen.Count > 0;
            show(meldungen, null);
            meldungen.ListChanged += show;
        }
    }
}

using System.Windows.Forms;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.Windows.Forms;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    /// <summary>
    /// The tool window's messages of the main screen (<see cref="Globals.InstanceKeys.MeldungenWorkItem"/>): their view in
    /// the shell's workspace <see cref="Globals.Workspaces.MeldungenToolWindow"/>. A shell without that workspace is given
    /// one, at the bottom of its window.
    /// </summary>
    public class MeldungenWorkItem : UIWorkItem
    {
        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            NavigationWorkItem.ShowInToolWindow(this, Globals.Workspaces.MeldungenToolWindow, new DeckWorkspace { Name = "meldungenWorkspace", Dock = DockStyle.Bottom, Height = 120 }, Globals.View.MeldungenView, typeof(MeldungenView));
        }
    }
}

using System.Windows.Forms;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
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
            var workspace = this.Workspaces.Get(Globals.Workspaces.MeldungenToolWindow);
            if (workspace == null)
            {
                var deck = new DeckWorkspace { Name = "meldungenWorkspace", Dock = DockStyle.Bottom, Height = 120 };
                ((Control)this.Services.Get<IShellWorkspace>(true)).Controls.Add(deck);
                ((UIWorkItem)this.RootWorkItem).Workspaces.Add(deck, Globals.Workspaces.MeldungenToolWindow);
                workspace = deck;
            }

            workspace.Show(this.Services.Get<ISmartPartManager>(true).AddNewSmartPart(Globals.View.MeldungenView, typeof(MeldungenView), this));
        }
    }
}

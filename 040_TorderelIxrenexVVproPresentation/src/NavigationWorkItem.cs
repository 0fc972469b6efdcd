using System.Windows.Forms;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.Windows.Forms;

namespace Torderel.Ixrenex.VVpro.Presentation
{
    /// <summary>
    /// The navigation of the main screen (<see cref="Globals.InstanceKeys.NavigationWorkItem"/>): its view, the tree
    /// of the overviews' entries, in the shell's workspace <see cref="Globals.Workspaces.NavigationToolWindow"/>. A
    /// shell without that workspace is given one, on the left of its window.
    /// </summary>
    public class NavigationWorkItem : UIWorkItem
    {
        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            var workspace = this.Workspaces.Get(Globals.Workspaces.NavigationToolWindow);
            if (workspace == null)
            {
                var deck = new DeckWorkspace { Name = "navigationWorkspace", Dock = DockStyle.Left, Width = 220 };
                ((Control)this.Services.Get<IShellWorkspace>(true)).Controls.Add(deck);
                ((UIWorkItem)this.RootWorkItem).Workspaces.Add(deck, Globals.Workspaces.NavigationToolWindow);
                workspace = deck;
            }

            workspace.Show(this.Services.Get<ISmartPartManager>(true).AddNewSmartPart(Globals.View.NavigationView, typeof(NavigationView), this));
        }
    }
}

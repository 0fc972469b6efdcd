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
            ShowInToolWindow(this, Globals.Workspaces.NavigationToolWindow, new DeckWorkspace { Name = "navigationWorkspace", Dock = DockStyle.Left, Width = 220 }, Globals.View.NavigationView, typeof(NavigationView));
        }

        /// <summary>Shows the work item's view in the shell's workspace of the key; a shell without it is given the deck.</summary>
        internal static void ShowInToolWindow(UIWorkItem item, string workspaceKey, DeckWorkspace deck, string viewKey, System.Type viewType)
        {
            var workspace = item.Workspaces.Get(workspaceKey);
            if (workspace == null)
            {
                ((Control)item.Services.Get<IShellWorkspace>(true)).Controls.Add(deck);
                ((UIWorkItem)item.RootWorkItem).Workspaces.Add(deck, workspaceKey);
                workspace = deck;
            }

            workspace.Show(item.Services.Get<ISmartPartManager>(true).AddNewSmartPart(viewKey, viewType, item));
        }
    }
}

/*
 * When the work item runs, it collects the view data of every registered page into its State under
 * PagesKey, creates an SDI workspace and shows the navigator smart part in it. The smart part
 * reads that list when the framework sets its WorkItem property and builds the page tree and a
 * panel holding every page control; selecting a node makes only that page visible. OK goes through
 * the action manager to OkAction, which commits the changed pages and closes the workspace, while
 * Cancel only closes the form. State has to be filled before AddNewSmartPart, because Fill reads
 * it in the WorkItem setter.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Torderel.Framework.ActionModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.BusinessComponents.Basisdienste.Einstellungen.Interface;
using Torderel.Raltevan.BusinessComponents.Common.StandardUI.Interface;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;

namespace Torderel.Raltevan.BusinessComponents.Basisdienste.Einstellungen.Workflow
{
    /// <summary>
    /// The settings dialog: the application's settings pages registered with it (their work items are its
    /// children) are shown in a tree by their view data (key, parent key, index, tree entry); OK commits every
    /// page whose data has changed and closes the dialog, Cancel closes it. Closing ends the work item and its pages.
    /// </summary>
    [WorkItem("Torderel.Raltevan.BusinessComponents.Basisdienste.Einstellungen.Workflow.SampleWorkItem")]
    [ActionContext("WorkItem")]
    public class SettingsNavigatorWorkItem : Torderel.Irw.Kernel.WorkItemBase, ISettingsNavigatorWorkItem
    {
        /// <summary>
        /// Internal so that the smart part reads the same State entry that OnRunStarted writes.
        /// </summary>
        internal const string PagesKey = "Torderel.Raltevan.BusinessComponents.Basisdienste.Einstellungen.SettingsNavigatorPages";
        /// <summary>
        /// Shared by the ActionTarget attribute on OkAction and by the OK button's lookup in the
        /// action manager; both must use the same id.
        /// </summary>
        internal const string OkActionKey = "Torderel.Raltevan.BusinessComponents.Basisdienste.Einstellungen.SettingsNavigatorOnOk";
        /// <summary>
        /// Must equal the name in the SmartPart attribute of SettingsNavigatorSmartPart, which is
        /// how AddNewSmartPart finds that view.
        /// </summary>
        private const string ViewKey = "Torderel.Raltevan.BusinessComponents.Basisdienste.Einstellungen.SettingsNavigatorSmartPart";
        /// <summary>
        /// Filled by callers through AnwendungsSettingsWorkItems before Run; the registration order
        /// becomes the order of the view data in State.
        /// </summary>
        private readonly List<IAnwendungsSettingsWorkItem> pages = new List<IAnwendungsSettingsWorkItem>();
        private IWorkspace workspace;
        private ISmartPart navigatorSmartPart;

        [InjectionConstructor]
        public SettingsNavigatorWorkItem()
        {
        }

        /// <summary>
        /// Returns the live list, not a copy; pages added after OnRunStarted never reach the tree
        /// because State holds a snapshot.
        /// </summary>
        public IList<IAnwendungsSettingsWorkItem> AnwendungsSettingsWorkItems
        {
            get { return pages; }
        }

        public string ExplicitHelpLinkInfo { get; set; }

        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            Tracer.Information(Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow.TraceCategories.Default, "SettingsNavigatorWorkItem: Run");
            workspace = CreateSdiWorkspace();
            // Without a workspace nothing is shown and State is never filled, so OkAction later
            // has nothing to close.
            if (workspace == null)
            {
                return;
            }

            // the view data of every page, in the order the pages were registered
            State[PagesKey] = pages.OfType<IViewSelectQueryable>().SelectMany(page => page.ViewSelectData ?? Enumerable.Empty<ViewSelectData>()).ToList();
            navigatorSmartPart = SmartPartManager.AddNewSmartPart(ViewKey, ViewKey, this);
            // Closing the smart part in this workspace is what ends the work item (see the class
            // summary), so both OK and Cancel finish the dialog this way.
            RegisterTerminatingResponsibleItems(workspace, navigatorSmartPart);
            workspace.Show(navigatorSmartPart);
        }

        /// <summary>Commits the changed pages and closes the dialog.</summary>
        [ActionTarget(OkActionKey)]
        public void OkAction()
        {
            // Only pages that report DataHasChanged are committed; if a Commit throws, the pages
            // before it are already committed and Close is never reached, so the dialog stays
            // open.
            foreach (IAnwendungsSettingsWorkItem page in pages.Where(page => page.DataHasChanged))
            {
                page.Commit();
            }
            // Null when OnRunStarted found no workspace.
            workspace?.Close(navigatorSmartPart);
        }

        protected override void Dispose(bool disposing)
        {
            // The IsDisposed guard makes a second Dispose skip the clearing; the page work items
            // are only dropped from the list here, not disposed.
            if (disposing && !IsDisposed)
            {
                pages.Clear();
                navigatorSmartPart = null;
                workspace = null;
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// The view of the settings dialog: the tree of the pages ("tvSeiten", from State "...SettingsNavigatorPages")
    /// and the chosen page's view beside it ("pnlSeite"); OK runs "...SettingsNavigatorOnOk", Cancel closes.
    /// </summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Basisdienste.Einstellungen.SettingsNavigatorSmartPart")]
    public class SettingsNavigatorSmartPart : UserControl
    {
        private readonly TreeView tvSeiten;
        private readonly Panel pnlSeite;

        /// <summary>
        /// Fixed pixel layout of 640 by 420: the tree is 200 wide at x 10, the page panel 410 wide
        /// at x 220, both 360 high, with the two buttons at y 382 below them.
        /// </summary>
        public SettingsNavigatorSmartPart()
        {
            Name = "SettingsNavigatorSmartPart";
            Text = "Einstellungen";
            Width = 640;
            Height = 420;
            // HideSelection false keeps the chosen node highlighted while the focus is on the page
            // beside it.
            tvSeiten = new TreeView { Name = "tvSeiten", Left = 10, Top = 10, Width = 200, Height = 360, HideSelection = false };
            pnlSeite = new Panel { Name = "pnlSeite", Left = 220, Top = 10, Width = 410, Height = 360 };
            var btnOk = new Button { Name = "btnOk", Text = "OK", Left = 470, Top = 382, Width = 75 };
            var btnCancel = new Button { Name = "btnCancel", Text = "Abbrechen", Left = 555, Top = 382, Width = 75 };
            Controls.AddRange(new Control[] { tvSeiten, pnlSeite, btnOk, btnCancel });
            // A node's Tag holds its page control or null; selecting a node without a control
            // hides every page.
            tvSeiten.AfterSelect += (s, e) => ShowPage(e.Node?.Tag as Control);
            // The click goes through the action manager rather than calling OkAction directly; if
            // the work item, the service or the action is missing, the click does nothing.
            btnOk.Click += (s, e) => WorkItem?.Services.Get<IActionManager>()?.GetAction(SettingsNavigatorWorkItem.OkActionKey)?.Execute();
            // Cancel only closes the hosting form, so no page is committed.
            btnCancel.Click += (s, e) => FindForm()?.Close();
        }

        /// <summary>
        /// With ReturnNull the property is set to null when no work item is present; every
        /// assignment rebuilds the tree, and null or a missing State entry leaves it empty.
        /// </summary>
        [Dependency(NotPresentBehavior = NotPresentBehavior.ReturnNull)]
        public UIWorkItem WorkItem
        {
            get { return workItem; }
            set
            {
                workItem = value;
                Fill(value?.State[SettingsNavigatorWorkItem.PagesKey] as IList<ViewSelectData>);
            }
        }

        private UIWorkItem workItem;

        /// <summary>
        /// Clears the tree and the panel, then adds one node per entry and each entry's page
        /// control (hidden) to the panel, and finally selects and shows the first root.
        /// </summary>
        private void Fill(IList<ViewSelectData> entries)
        {
            tvSeiten.Nodes.Clear();
            pnlSeite.Controls.Clear();
            if (entries == null)
            {
                return;
            }

            var nodes = new Dictionary<string, TreeNode>();
            // parents first (entries without a parent), then the pages by their index
            foreach (ViewSelectData entry in entries.OrderBy(entry => string.IsNullOrEmpty(entry.Parent) ? 0 : 1).ThenBy(entry => entry.Index))
            {
                var page = entry.SmartPart?.PlatformObject as Control;
                // The node text falls back to the Key when TreeEntry is null; Name carries the
                // Key.
                var node = new TreeNode(entry.TreeEntry ?? entry.Key) { Name = entry.Key, Tag = page, ToolTipText = entry.TaskDescription };
                if (!string.IsNullOrEmpty(entry.Parent) && nodes.TryGetValue(entry.Parent, out TreeNode parent))
                {
                    parent.Nodes.Add(node);
                }
                else
                {
                    tvSeiten.Nodes.Add(node);
                }
                // Entries without a Key cannot serve as parents; with duplicate keys the later
                // entry replaces the earlier one, so children sorted after it attach to the later
                // node.
                if (entry.Key != null)
                {
                    nodes[entry.Key] = node;
                }
                // Pages start hidden and fill the panel; ShowPage decides which single one is
                // visible.
                if (page != null)
                {
                    page.Dock = DockStyle.Fill;
                    page.Visible = false;
                    pnlSeite.Controls.Add(page);
                }
            }
            tvSeiten.ExpandAll();
            // The first root is selected and its page shown; if that root carries no control,
            // every page stays hidden.
            if (tvSeiten.Nodes.Count > 0)
            {
                tvSeiten.SelectedNode = tvSeiten.Nodes[0];
                ShowPage(tvSeiten.Nodes[0].Tag as Control);
            }
        }

        /// <summary>
        /// Makes the given control the only visible one in the panel; null hides them all.
        /// </summary>
        private void ShowPage(Control page)
        {
            foreach (Control control in pnlSeite.Controls)
            {
                control.Visible = control == page;
            }
        }
    }
}

/*
 * Runs a modal, step-by-step window over WizardNode steps added with AddNode. The steps are
 * flattened depth first, each parent before its children, and that order drives the step list, the
 * Back and Next neighbours and the first page that RunWizard shows. Every user move goes through
 * GoTo, where StepSelected handlers can refuse it, and then Show, which marks the step being left
 * as Visited, hosts the new page and refreshes the list and buttons. Nodes may be added before
 * RunWizard: the UI fields stay null until BuildForm, and Show and RefreshSteps do only the non-UI
 * part until then.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.MicroParts.Wizard
{
    /// <summary>
    /// The wizard MicroPart (see <see cref="IWizardWorkItem"/>), started by the work item manager
    /// under the interface's name.
    /// </summary>
    [WorkItem("Torderel.Framework.MicroParts.Wizard.IWizardWorkItem")]
    public class WizardWorkItem : UIWorkItem, IWizardWorkItem
    {
        private readonly List<WizardNode> nodes = new List<WizardNode>();
        /// <summary>
        /// Holds the key of the current step across ClearNodes. Example: while on step "b", clear
        /// and re-add "a" and then "b"; when the new "b" arrives, CurrentNode becomes that node.
        /// </summary>
        private string clearedCurrentKey;
        private Form form;
        private ListBox stepList;
        private Panel pageHost;
        private Label infoLabel;
        private Button backButton;
        private Button nextButton;
        private Button finishButton;
        private Button userButton;
        /// <summary>
        /// True while RefreshSteps rewrites the list, so the list's SelectedIndexChanged handler
        /// neither navigates nor refreshes again because of changes made by the code itself.
        /// </summary>
        private bool refreshing;

        public WizardMode Mode { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// Like Title, ShowInTaskbar and ShowHelpButton, this value is read only in BuildForm, so
        /// changing it after RunWizard has no effect.
        /// </summary>
        public int InfoTextHeight { get; set; } = 40;
        public bool ShowEndPage { get; set; }
        public bool ShowStartPage { get; set; }
        public bool ShowHelpButton { get; set; }
        public bool ShowInTaskbar { get; set; }
        public bool UserButtonVisible { get; set; }
        public bool UserButtonEnabled { get; set; }
        public string UserButtonText { get; set; }
        public WizardNode CurrentNode { get; private set; }

        public event EventHandler<WizardCancelSelectionEventArgs> StepSelected;
        public event EventHandler<WizardCancelSelectionEventArgs> WizardFinishing;
        public event EventHandler WizardFinished;
        public event EventHandler<WizardCancelSelectionEventArgs> WizardCanceled;
        public event EventHandler<WizardCancelSelectionEventArgs> HelpRequested;
        public event EventHandler<WizardCancelSelectionEventArgs> UserButtonClicked;

        public WizardNode AddNode(string key, string text, ISmartPart smartPart, string infoText, WizardNodeState state = WizardNodeState.Enabled, object tag = null)
        {
            var node = new WizardNode(key, text, smartPart, infoText, state) { Tag = tag };
            nodes.Add(node);
            // Only top-level nodes can take over the current step this way, because AddNode sees
            // no children.
            if (CurrentNode == null && key == clearedCurrentKey)
            {
                // the tree is built anew while a page shows: its step stays the current one
                CurrentNode = node;
            }
            RefreshSteps();
            return node;
        }

        public void ClearNodes()
        {
            nodes.Clear();
            // Remembers the step being shown so that AddNode can bring it back once a node with
            // the same key is added again.
            clearedCurrentKey = CurrentNode?.Key;
            CurrentNode = null;
            RefreshSteps();
        }

        /// <summary>
        /// Rebuilds the whole list and the button states, so a change to any node's state or text
        /// becomes visible.
        /// </summary>
        public void UpdateTree(WizardNode node)
        {
            RefreshSteps();
        }

        public void SelectStep(WizardNode node)
        {
            // A step that is not selectable is ignored silently, and a selectable one can still be
            // refused by a StepSelected handler.
            if (node != null && node.IsSelectable)
            {
                GoTo(node);
            }
        }

        /// <summary>All steps in order, sub-steps after their parent.</summary>
        private IEnumerable<WizardNode> AllSteps()
        {
            return nodes.SelectMany(Flatten);
        }

        /// <summary>
        /// Pre-order walk: for A with children B (which has child C) and D, the result is A, B, C,
        /// D.
        /// </summary>
        private static IEnumerable<WizardNode> Flatten(WizardNode node)
        {
            yield return node;
            foreach (WizardNode child in node.Children.SelectMany(Flatten))
            {
                yield return child;
            }
        }

        /// <summary>
        /// Moves from the current position one step at a time in the given direction, -1 for back
        /// and +1 for next, and skips steps that are not selectable. Example: for steps A, B and C
        /// with B not selectable and A current, +1 returns C. With no current step the start index
        /// is -1, so forward finds the first selectable step and backward finds none.
        /// </summary>
        private WizardNode Neighbour(int direction)
        {
            List<WizardNode> steps = AllSteps().ToList();
            int index = CurrentNode == null ? -1 : steps.IndexOf(CurrentNode);
            for (int i = index + direction; i >= 0 && i < steps.Count; i += direction)
            {
                if (steps[i].IsSelectable)
                {
                    return steps[i];
                }
            }
            return null;
        }

        /// <summary>
        /// BuildForm has to run first so that Show has a page host. The first step is shown
        /// directly, without raising StepSelected, and ShowDialog blocks until the window closes.
        /// </summary>
        public void RunWizard()
        {
            BuildForm();
            WizardNode first = AllSteps().FirstOrDefault(node => node.IsSelectable);
            if (first != null)
            {
                Show(first);
            }
            form.ShowDialog();
        }

        /// <summary>Moves to the node unless a StepSelected handler cancels.</summary>
        private void GoTo(WizardNode node)
        {
            // Carries the step being left and the target step; a handler that sets Cancel keeps
            // the current step.
            var args = new WizardCancelSelectionEventArgs(CurrentNode, node);
            StepSelected?.Invoke(this, args);
            if (!args.Cancel)
            {
                Show(node);
            }
        }

        private void Show(WizardNode node)
        {
            // A Disabled step keeps its state when it is left; any other step becomes Visited.
            if (CurrentNode != null && CurrentNode.State != WizardNodeState.Disabled)
            {
                CurrentNode.State = WizardNodeState.Visited;
            }
            CurrentNode = node;
            // Before BuildForm, only CurrentNode changes, and RunWizard hosts the page later.
            if (pageHost == null)
            {
                return;
            }

            pageHost.Controls.Clear();
            // The control is taken from PlatformObject when present, otherwise the smart part
            // itself is tried; a step without a control leaves the area empty but still shows its
            // info text.
            if ((node.SmartPart?.PlatformObject ?? node.SmartPart) is Control page)
            {
                page.Dock = DockStyle.Fill;
                pageHost.Controls.Add(page);
            }
            infoLabel.Text = node.InfoText ?? string.Empty;
            RefreshSteps();
        }

        private void RefreshSteps()
        {
            if (stepList == null)
            {
                return;
            }

            refreshing = true;
            try
            {
                stepList.Items.Clear();
                // Hidden and Invisible steps are left out of the list, but if they are selectable
                // they still count for Back and Next, since Neighbour walks all steps.
                foreach (WizardNode node in AllSteps().Where(step => step.State != WizardNodeState.Hidden && step.State != WizardNodeState.Invisible))
                {
                    stepList.Items.Add(node);
                }
                // Clearing the list and setting the selection both raise SelectedIndexChanged,
                // which the refreshing flag turns into a no-op.
                stepList.SelectedItem = CurrentNode;
                // Back and Next are enabled only when a selectable neighbour exists; Finish stays
                // enabled throughout.
                backButton.Enabled = Neighbour(-1) != null;
                nextButton.Enabled = Neighbour(1) != null;
                userButton.Visible = UserButtonVisible;
                userButton.Enabled = UserButtonEnabled;
                userButton.Text = UserButtonText ?? string.Empty;
            }
            finally
            {
                refreshing = false;
            }
        }

        private void Finish()
        {
            // A null target tells handlers that the wizard is finishing rather than moving to a
            // step.
            var args = new WizardCancelSelectionEventArgs(CurrentNode, null);
            WizardFinishing?.Invoke(this, args);
            if (args.Cancel)
            {
                return;
            }
            // The marker, set before Close, lets OnClosing treat this close as a finish and not
            // raise WizardCanceled.
            form.Tag = "finished";
            form.Close();
            WizardFinished?.Invoke(this, EventArgs.Empty);
        }

        private void OnClosing(FormClosingEventArgs e)
        {
            // The Cancel button, the title bar and any other close that does not come from Finish
            // go on to raise WizardCanceled, and a handler that sets Cancel keeps the window open.
            if ("finished".Equals(form.Tag))
            {
                return;
            }
            var args = new WizardCancelSelectionEventArgs(CurrentNode, null);
            WizardCanceled?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        private void BuildForm()
        {
            form = new Form
            {
                Name = "WizardForm",
                Text = Title ?? string.Empty,
                Size = new Size(720, 480),
                ShowInTaskbar = ShowInTaskbar,
                StartPosition = FormStartPosition.CenterScreen,
            };
            stepList = new ListBox { Name = "lstSteps", Dock = DockStyle.Left, Width = 180 };
            infoLabel = new Label { Name = "lblInfo", Dock = DockStyle.Top, Height = InfoTextHeight };
            pageHost = new Panel { Name = "pnlPage", Dock = DockStyle.Fill };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            var cancelButton = new Button { Name = "btnCancel", Text = "Abbrechen" };
            finishButton = new Button { Name = "btnFinish", Text = "Fertig stellen" };
            nextButton = new Button { Name = "btnNext", Text = "Weiter >" };
            backButton = new Button { Name = "btnBack", Text = "< Zurück" };
            var helpButton = new Button { Name = "btnHelp", Text = "Hilfe", Visible = ShowHelpButton };
            userButton = new Button { Name = "btnUser" };
            buttons.Controls.AddRange(new Control[] { cancelButton, finishButton, nextButton, backButton, helpButton, userButton });
            form.Controls.Add(pageHost);
            form.Controls.Add(infoLabel);
            form.Controls.Add(stepList);
            form.Controls.Add(buttons);

            // Neighbours are looked up again on every click, so changes in node state made by
            // handlers take effect at once.
            nextButton.Click += (s, e) => { WizardNode next = Neighbour(1); if (next != null) GoTo(next); };
            backButton.Click += (s, e) => { WizardNode back = Neighbour(-1); if (back != null) GoTo(back); };
            finishButton.Click += (s, e) => Finish();
            cancelButton.Click += (s, e) => form.Close();
            // The Help and user buttons pass the current step as both source and target, and
            // whatever a handler puts in Cancel is ignored.
            helpButton.Click += (s, e) => HelpRequested?.Invoke(this, new WizardCancelSelectionEventArgs(CurrentNode, CurrentNode));
            userButton.Click += (s, e) => UserButtonClicked?.Invoke(this, new WizardCancelSelectionEventArgs(CurrentNode, CurrentNode));
            stepList.SelectedIndexChanged += (s, e) =>
            {
                // A click in the list jumps only outside Linear mode, and only to a selectable
                // step other than the current one. Any other click rebuilds the list, which puts
                // the selection back on the current step.
                if (!refreshing && stepList.SelectedItem is WizardNode chosen && chosen != CurrentNode && chosen.IsSelectable && Mode != WizardMode.Linear)
                {
                    GoTo(chosen);
                }
                else if (!refreshing)
                {
                    RefreshSteps();
                }
            };
            form.FormClosing += (s, e) => OnClosing(e);
            // Sets the button states and the user button's visibility, enabled state and text from
            // the properties before any page is shown.
            RefreshSteps();
        }
    }
}

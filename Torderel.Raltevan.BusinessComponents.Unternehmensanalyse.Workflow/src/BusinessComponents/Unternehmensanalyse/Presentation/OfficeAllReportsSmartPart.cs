/*
 * Shows a checkbox tree of evaluations and their charts built from a HierarchicalCollection kept
 * in the work item's state, and copies every user tick back into that collection's items. Bind
 * picks up the collection and subscribes to its change events, so any later change rebuilds the
 * tree through FillCharts. The filling flag, shared by FillCharts and the AfterCheck handler,
 * keeps those rebuilds from writing back. OK only runs a work item action by name and does not
 * close the form itself, while Cancel closes the hosting form directly.
 */
using System.Windows.Forms;
using Torderel.Framework.Collections;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.Windows.Forms;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares
{
    /// <summary>
    /// The office export dialog: the item selector of the evaluations (shown in the workspace
    /// "Torderel_Raltevan_Anse_ItemSelectorWorkspace") and, for the chosen evaluations, their charts to check (State
    /// "...OfficeDlgGrafiken": an entry an evaluation with its charts below it). OK hands the choice to the work item's
    /// action "...ChoosedOfficeReports", which closes the dialog.
    /// </summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.OfficeAllReports2SmartPart")]
    public class OfficeAllReports2SmartPart : ReportPagePart
    {
        private const string ChartsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.OfficeDlgGrafiken";
        /// <summary>
        /// CheckBoxes makes every node tickable, evaluation and chart alike; HideSelection false
        /// keeps the selected node highlighted when focus moves to the buttons.
        /// </summary>
        private readonly TreeView charts = new TreeView { Name = "tvGrafiken", Dock = DockStyle.Fill, CheckBoxes = true, HideSelection = false };
        private HierarchicalCollection chartItems;
        /// <summary>
        /// True only while FillCharts rebuilds the tree, so AfterCheck events raised by setting
        /// node checks there are ignored.
        /// </summary>
        private bool filling;

        public OfficeAllReports2SmartPart()
        {
            Name = "OfficeAllReports2SmartPart";
            Text = "Auswertungen wählen";
            Width = 760;
            Height = 520;
            var selector = new ZoneWorkspace { Name = "Torderel_Raltevan_Anse_ItemSelectorWorkspace", Dock = DockStyle.Top, Height = 300 };
            selector.Controls.Add(new Panel { Name = "zone", Dock = DockStyle.Fill });
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            var cancel = new Button { Name = "btnCancel", Text = "Abbrechen" };
            var ok = new Button { Name = "btnOk", Text = "OK" };
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            // WinForms docks controls in reverse order of addition, so the buttons and selector
            // take their edges first and the Fill tree, added first, gets the space left over.
            Controls.Add(charts);
            Controls.Add(new Label { Text = "Grafiken der gewählten Auswertungen", Dock = DockStyle.Top, Height = 20 });
            Controls.Add(selector);
            Controls.Add(buttons);
            ok.Click += (s, e) => Execute("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ChoosedOfficeReports");
            cancel.Click += (s, e) => FindForm()?.Close();
            charts.AfterCheck += (s, e) =>
            {
                // Both levels carry their item in Tag, so ticking an evaluation node also sets
                // that evaluation item's CheckedState.
                if (!filling && e.Node.Tag is HierarchicalCollectionItem item)
                {
                    item.CheckedState = e.Node.Checked ? HierarchicalCollectionItem.CheckState.Checked : HierarchicalCollectionItem.CheckState.Unchecked;
                }
            };
        }

        protected override void Bind(UIWorkItem item)
        {
            var items = item.State[ChartsKey] as HierarchicalCollection;
            // The reference check subscribes only once per collection instance; binding again with
            // the same collection would otherwise add handlers and rebuild the tree several times
            // per change.
            if (items != null && !ReferenceEquals(items, chartItems))
            {
                chartItems = items;
                chartItems.ListChanged += (s, e) => FillCharts();
                chartItems.ItemAdded += (s, e) => FillCharts();
            }
            FillCharts();
        }

        private void FillCharts()
        {
            filling = true;
            try
            {
                charts.Nodes.Clear();
                // Before any collection is bound the loop runs over an empty one, so the tree is
                // just cleared.
                foreach (HierarchicalCollectionItem entry in chartItems ?? new HierarchicalCollection())
                {
                    TreeNode node = charts.Nodes.Add(entry.Data?.ToString());
                    node.Tag = entry;
                    // The name ends in the evaluation's number when Data is ITreeChartData,
                    // otherwise it is just Auswertung.
                    node.Name = "Auswertung" + (entry.Data as ITreeChartData)?.AuswerteNummer;
                    foreach (HierarchicalCollectionItem chart in entry.Children)
                    {
                        TreeNode child = node.Nodes.Add(chart.Data?.ToString());
                        child.Tag = chart;
                        // Only chart nodes take their tick from the state; evaluation nodes always
                        // start unchecked after a rebuild.
                        child.Checked = chart.CheckedState == HierarchicalCollectionItem.CheckState.Checked;
                    }
                    node.Expand();
                }
            }
            finally
            {
                filling = false;
            }
        }
    }
}

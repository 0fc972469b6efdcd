/*
 * Builds one tab of the period comparison each time a work item is injected. Fill reads the
 * comparison data, the tab layout, the number format and the current tab number from the work
 * item's State. It then binds the tab's table to the grid and rebuilds the link row and the output
 * buttons. Link clicks publish on the parent work item's event topics, so the managing work item
 * decides which tab or breakdown comes next. Output buttons first point the action manager's
 * target and status routes at this tab's own work item and then run their action. Nothing is kept
 * between fills except the controls and the work item field.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Torderel.Framework.ActionModel;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares
{
    /// <summary>
    /// A tab of the success comparison over time: the table of its tab number (State
    /// "...ErfolgZeitvergleichAktuelleTabenNummer"; none or unknown: the first tab) from the comparison's data
    /// ("...ErfolgZeitvergleichData") in the grid "grdWerte" (number format of "...ErfolgZeitvergleichGridDesignData"),
    /// the tab's title in "lblTitel". The links "lnkTab&lt;number&gt;" to the other tabs (and "lnkAnsicht" to the same
    /// tab in the other view) fire "...ErfolgZeitvergleichLinkClicked" to the managing work item, "lnkKontenaufspaltung"
    /// fires "...ErfolgZeitvergleichKontenaufspaltung" for the selected value ("period;line;midiAs": the indexes in
    /// the values' table). The buttons put the tab out through its work item's actions (print, Word, PDF, document
    /// management), enabled as their status says.
    /// </summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ErfolgZeitTabSmartPart")]
    public class ErfolgZeitTabSmartPart : UserControl
    {
        /// <summary>
        /// Every State key and event topic used here is built as this prefix plus a suffix.
        /// </summary>
        private const string Prefix = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.";
        private readonly Label lblTitel;
        private readonly DataGridView grdWerte;
        private readonly FlowLayoutPanel pnlLinks;
        private readonly FlowLayoutPanel pnlAusgabe;

        public ErfolgZeitTabSmartPart()
        {
            Name = "ErfolgZeitTabSmartPart";
            Text = "Erfolgszeitvergleich";
            Width = 700;
            Height = 400;
            lblTitel = new Label { Name = "lblTitel", Dock = DockStyle.Top, Height = 24 };
            pnlLinks = new FlowLayoutPanel { Name = "pnlLinks", Dock = DockStyle.Bottom, Height = 28 };
            pnlAusgabe = new FlowLayoutPanel { Name = "pnlAusgabe", Dock = DockStyle.Top, Height = 32 };
            grdWerte = new DataGridView
            {
                Name = "grdWerte",
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells,
            };
            // Docking is laid out from the last added control backwards. So the title docks first
            // at the top, the output panel below it, the links at the bottom, and the grid, added
            // first, fills what remains.
            Controls.Add(grdWerte);
            Controls.Add(pnlLinks);
            Controls.Add(pnlAusgabe);
            Controls.Add(lblTitel);
        }

        [Dependency(NotPresentBehavior = NotPresentBehavior.ReturnNull)]
        public UIWorkItem WorkItem
        {
            get { return workItem; }
            set
            {
                workItem = value;
                // Every injection rebuilds the view. A null work item leaves the previous content
                // in place, because Fill returns before clearing anything.
                Fill();
            }
        }

        private UIWorkItem workItem;

        private void Fill()
        {
            var data = workItem?.State[Prefix + "ErfolgZeitvergleichData"] as IErfolgZeitvergleichData;
            var tabs = workItem?.State[Prefix + "ErfolgZeitvergleichTabenDesignData"] as IErfolgZeitvergleichTab;
            var grid = workItem?.State[Prefix + "ErfolgZeitvergleichGridDesignData"] as IErfolgZeitvergleichGrid;
            int? number = workItem?.State[Prefix + "ErfolgZeitvergleichAktuelleTabenNummer"] as int?;
            // Without data or at least one tab nothing is shown. Getting past this check also
            // means the work item is not null, which the Services call below relies on.
            if (data == null || tabs?.Tabs == null || tabs.Tabs.Count == 0)
            {
                return;
            }

            // A null or unknown tab number matches no entry and falls back to the first tab; for
            // example, number 4 with tabs 1 to 3 shows tab 1.
            IErfolgZeitvergleichTabInfo tab = tabs.Tabs.FirstOrDefault(info => info.Nummer == number) ?? tabs.Tabs[0];
            // Only the concrete tab work item carries the account-view flag; any other work item
            // counts as the standard view.
            bool individuell = (workItem as Workflow.ErfolgZeitTabWorkItem)?.IsIndividuell == true;
            lblTitel.Text = tab.Titel + (individuell ? " (Konten)" : string.Empty);
            // Tables are named by the tab number in invariant digits, so tab 12 binds table "12".
            // A name that is not present yields no table and an empty grid.
            grdWerte.DataSource = data.Tabellen.Tables[tab.Nummer.ToString(System.Globalization.CultureInfo.InvariantCulture)];
            // The first column holds the line label, so only the value columns get the number
            // format and right alignment. A missing grid design leaves the format null.
            foreach (DataGridViewColumn column in grdWerte.Columns.Cast<DataGridViewColumn>().Skip(1))
            {
                column.DefaultCellStyle.Format = grid?.Zahlenformat;
                column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }

            // Cleared first because Fill runs on every injection and would otherwise append the
            // links again.
            pnlLinks.Controls.Clear();
            // Links to the other tabs keep the current view flag. The view link below keeps the
            // current tab number and flips the flag.
            foreach (IErfolgZeitvergleichTabInfo other in tabs.Tabs.Where(info => info != tab))
            {
                AddLink("lnkTab" + other.Nummer, other.Titel, other.Nummer, individuell);
            }
            AddLink("lnkAnsicht", individuell ? "Standardansicht" : "Kontenansicht", tab.Nummer, !individuell);
            var breakdown = new LinkLabel { Name = "lnkKontenaufspaltung", Text = "Kontenaufspaltung", AutoSize = true };
            // The breakdown indexes are looked up in the data set's first table, not in the bound
            // one. The view flag is captured at fill time.
            breakdown.LinkClicked += (s, e) => Kontenaufspaltung(data.Tabellen.Tables[0], individuell);
            pnlLinks.Controls.Add(breakdown);

            IActionManager actions = workItem.Services.Get<IActionManager>();
            pnlAusgabe.Controls.Clear();
            // Each button's enabled state is read once here and is not refreshed later.
            foreach (var output in WorkItemActions.Outputs)
            {
                var button = new Button { Name = output.Button, Text = output.Text, AutoSize = true, Enabled = WorkItemActions.Executable(workItem, output.Action) };
                button.Click += (s, e) =>
                {
                    // several tabs may be open: this tab's work item answers the outputs
                    actions.UpdateActionTargetRoutes(workItem);
                    actions.UpdateActionStatusRoutes(workItem);
                    actions.GetAction(output.Action)?.Execute();
                };
                pnlAusgabe.Controls.Add(button);
            }
        }

        /// <summary>The selected value's period and line (their indexes in the values' table) to the managing work item.</summary>
        private void Kontenaufspaltung(DataTable values, bool individuell)
        {
            DataGridViewCell cell = grdWerte.CurrentCell;
            // The grid column is mapped to the table through its bound column name and shifted
            // down by one for the label column. A cell in table column 3 gives period 2; a cell in
            // the label column gives -1 and is dropped below.
            int period = cell == null ? -1 : values.Columns.IndexOf(grdWerte.Columns[cell.ColumnIndex].DataPropertyName) - 1;
            string line = cell == null ? null : grdWerte.Rows[cell.RowIndex].Cells[0].Value as string;
            // The row is found by matching its label text in the first column. No match gives a
            // null row, whose index is -1.
            int row = values.Rows.IndexOf(values.Rows.Cast<DataRow>().FirstOrDefault(value => (string)value[0] == line));
            if (period < 0 || row < 0)
            {
                return;
            }

            Torderel.Framework.WorkItemModel.WorkItem manager = workItem?.Parent;
            // The payload is "period;row;flag", with flag 0 in the account view and 1 otherwise,
            // for example "2;5;1". Without a parent or a topic, nothing is published.
            manager?.EventTopics[Prefix + "ErfolgZeitvergleichKontenaufspaltung"]?.Fire(this,
                new DataEventArgs<string>(period + ";" + row + ";" + (individuell ? 0 : 1)), manager, PublicationScope.WorkItem);
        }

        private void AddLink(string name, string text, int tab, bool individuell)
        {
            var link = new LinkLabel { Name = name, Text = text, AutoSize = true };
            link.LinkClicked += (s, e) =>
            {
                // The parent is read at click time, so it follows a later re-injection. The
                // payload pairs the tab number, as an invariant string, with the target view flag.
                Torderel.Framework.WorkItemModel.WorkItem manager = workItem?.Parent;
                manager?.EventTopics[Prefix + "ErfolgZeitvergleichLinkClicked"]?.Fire(this,
                    new DataEventArgs<KeyValuePair<string, bool>>(new KeyValuePair<string, bool>(tab.ToString(System.Globalization.CultureInfo.InvariantCulture), individuell)),
                    manager, PublicationScope.WorkItem);
            };
            pnlLinks.Controls.Add(link);
        }
    }
}

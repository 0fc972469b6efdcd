/*
 * Shows KPIs per fiscal year in a grid, with optional industry-value columns and a debtor balance
 * grid, and writes the KPI table into a new Word document. When its run starts, the work item
 * reads the workspace and the data sources from its State and terminates if either is missing.
 * Otherwise it builds the view and forwards the view's tick events as application-scope
 * publications; the answering subscriptions call back into the view. The view raises a flag while
 * code sets its checkboxes, so only user clicks publish. Grid and Word export share Heading and
 * Format, so both show the same column titles and number text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Torderel.Framework.EventModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.WorkItemModel;
using Torderel.Raltevan.Kernel;
using Torderel.Raltevan.SystemComponents.Cockpit.Interface;
using CheckBox = System.Windows.Forms.CheckBox;
using Control = System.Windows.Forms.Control;
using Label = System.Windows.Forms.Label;

namespace Torderel.Raltevan.SystemComponents.CockPit
{
    /// <summary>
    /// The cockpit itself, run by the analysis' cockpit work item: it shows the KPIs of its data sources (State
    /// "...RefSysValuesStateConstant") in the workspace it is given (State "...CockpitCallerWorkSpaceKeyStateConstant")
    /// and writes them as a Word document when the analysis asks for it (topic "...AnseCockPitToWord.Event": mode "2",
    /// template index, target file). Its start-up settings (State "...CockpitStartUpSettingStateConstant") offer the
    /// industry values ([10], -1 not offered, 1 ticked) and the debtors' return data ([11]); ticking them asks the analysis
    /// to read them, which answers with the topics that show them.
    /// </summary>
    [WorkItem("Torderel.Raltevan.SystemComponents.CockPit.AnseCockPitWorkItem")]
    public class AnseCockPitWorkItem : RaltevanWorkItemBase
    {
        private const string WorkspaceState = "Torderel.Raltevan.SystemComponents.CockPit.CockpitCallerWorkSpaceKeyStateConstant";
        private const string RefSysValuesState = "Torderel.Raltevan.SystemComponents.CockPit.RefSysValuesStateConstant";
        private const string StartUpSettingState = "Torderel.Raltevan.SystemComponents.CockPit.CockpitStartUpSettingStateConstant";
        /// <summary>
        /// All event topics of this work item share this prefix, followed by the event's name and
        /// ".Event".
        /// </summary>
        private const string Topic = "topic://Torderel.Raltevan.SystemComponents.Update.";

        /// <summary>
        /// Kept after start-up because the later subscriptions and the Word export read the same
        /// sources again.
        /// </summary>
        private CockpitDataSources sources;
        private CockpitView view;

        protected override void OnRunStarted()
        {
            base.OnRunStarted();
            var workspace = State[WorkspaceState] as IWorkspace;
            this.sources = State[RefSysValuesState] as CockpitDataSources;
            if (workspace == null || this.sources == null)
            {
                // Without a workspace and sources there is nothing to show; view then stays null,
                // and the subscriptions below do nothing.
                Terminate();
                return;
            }

            this.view = new CockpitView();
            this.view.ShowValues(this.sources);
            // Offer runs before the tick events are forwarded and sets the boxes with the view's
            // flag raised, so boxes ticked at start-up publish no read request.
            this.view.Offer(State[StartUpSettingState] as IList<int>);
            // The sender becomes the work item; the view's DataEventArgs, holding the box's new
            // Checked state, is passed on unchanged.
            this.view.BranchenwerteTicked += (s, e) => this.BranchenwerteLesen?.Invoke(this, e);
            this.view.DebitorenTicked += (s, e) => this.DrdRueckDatenLesen?.Invoke(this, e);
            workspace.Show(this.view);
        }

        [EventPublication(Topic + "AnseCockPitBranchenwerteRead.Event", PublicationScope.Application)]
        public event EventHandler<DataEventArgs<bool>> BranchenwerteLesen;

        [EventPublication(Topic + "AnseCockPitDrdRueckDaten.Event", PublicationScope.Application)]
        public event EventHandler<DataEventArgs<bool>> DrdRueckDatenLesen;

        [EventSubscription(Topic + "AnseCockPitBrancheShow.Event")]
        public void BranchenwerteZeigen(object sender, DataEventArgs<bool> show)
        {
            this.view?.ShowBranchenwerte(show.Data, this.sources);
        }

        [EventSubscription(Topic + "AnseCockPitAktuelleBrancheSet.Event")]
        public void AktuelleBrancheSetzen(object sender, DataEventArgs<string> branche)
        {
            this.view?.SetBranche(branche.Data);
        }

        [EventSubscription(Topic + "AnseCockPitDrdShow.Event")]
        public void DebitorenZeigen(object sender, DataEventArgs<bool> show)
        {
            this.view?.ShowDebitoren(show.Data, this.sources);
        }

        /// <summary>Writes the cockpit's KPIs into the Word document named in the transfer data.</summary>
        [EventSubscription("topic://Torderel.Raltevan.SystemComponents.Update.AnseCockPitToWord.Event")]
        public void CockpitNachWord(object sender, DataEventArgs<IList<string>> transfer)
        {
            // The request needs at least three entries: [0] must be "2" and [2] the target path,
            // while [1] is not read here. Any other request is ignored silently.
            if (this.sources == null || transfer?.Data == null || transfer.Data.Count < 3 || transfer.Data[0] != "2" || string.IsNullOrEmpty(transfer.Data[2]))
            {
                return;
            }

            // CockpitDataSources creates this as a SortedDictionary keyed by start date, so the
            // year columns run from the earliest year on.
            List<CockpitWJData> years = this.sources.DictOfWJData.Values.ToList();
            // Create with a path makes a new package file, replacing one that already exists
            // there.
            using (WordprocessingDocument document = WordprocessingDocument.Create(transfer.Data[2], WordprocessingDocumentType.Document))
            {
                MainDocumentPart main = document.AddMainDocumentPart();
                var body = new Body();
                body.Append(Paragraph("Analysecockpit", true));
                var table = new Table(new TableProperties(new TableBorders(
                    new TopBorder { Val = BorderValues.Single, Size = 4 },
                    new BottomBorder { Val = BorderValues.Single, Size = 4 },
                    new InsideHorizontalBorder { Val = BorderValues.Single, Size = 4 },
                    new InsideVerticalBorder { Val = BorderValues.Single, Size = 4 })));
                table.Append(Row(new[] { "Kennzahl" }.Concat(years.Select(CockpitView.Heading))));
                // One row for each KPI name found in any year, so a KPI that only some years have
                // still gets a row.
                foreach (string name in years.SelectMany(year => year.Kennzahlen.Select(pair => pair.Key)).Distinct())
                {
                    // A year without the KPI yields a default pair whose Value is null, which
                    // Format writes as "-". For example, 5.5 in the first year and nothing in the
                    // second gives the row "Umsatzrendite | 5,50 | -".
                    table.Append(Row(new[] { name }.Concat(years.Select(year => CockpitView.Format(year.Kennzahlen.FirstOrDefault(pair => pair.Key == name).Value)))));
                }

                body.Append(table);
                main.Document = new Document(body);
                main.Document.Save();
            }
        }

        private static Paragraph Paragraph(string text, bool bold)
        {
            // Preserve keeps leading and trailing blanks, which Word would otherwise drop.
            var run = new Run(new Text(text) { Space = SpaceProcessingModeValues.Preserve });
            if (bold)
            {
                // WordprocessingML expects the run properties as the run's first child, hence
                // PrependChild rather than Append.
                run.PrependChild(new RunProperties(new Bold()));
            }

            return new Paragraph(run);
        }

        private static TableRow Row(IEnumerable<string> cells)
        {
            return new TableRow(cells.Select(cell => new TableCell(Paragraph(cell, false))));
        }
    }

    /// <summary>
    /// The cockpit's table: one row a KPI, one column a fiscal year, and where shown a column of industry values per year
    /// ("BR" and the year's start); above it the boxes for the industry values and the debtors with the industry's name,
    /// below it the debtors' open balances.
    /// </summary>
    [SmartPart("Torderel.Raltevan.SystemComponents.CockPit.CockpitView")]
    public class CockpitView : UserControl
    {
        /// <summary>
        /// Fixed German formatting, independent of the user's settings: N2 turns 1234.5 into
        /// "1.234,50".
        /// </summary>
        private static readonly CultureInfo ValueCulture = CultureInfo.GetCultureInfo("de-DE");
        private readonly DataGridView gridKennzahlen;
        private readonly CheckBox chkBranchenwerte = new CheckBox { Name = "chkBranchenwerte", Text = "Branchenwerte", Width = 130, Visible = false };
        private readonly CheckBox chkDebitoren = new CheckBox { Name = "chkDebitoren", Text = "Debitoren", Left = 140, Width = 110, Visible = false };
        private readonly Label lblBranche = new Label { Name = "lblBranche", Left = 260, Top = 4, Width = 400 };
        private readonly DataGridView gridDebitoren = new DataGridView { Name = "gridDebitoren", Dock = DockStyle.Bottom, Height = 120, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false, Visible = false };
        /// <summary>
        /// True while code sets a checkbox, so the resulting CheckedChanged is not forwarded as a
        /// user request.
        /// </summary>
        private bool showing;

        public CockpitView()
        {
            Name = "CockpitView";
            gridKennzahlen = new DataGridView { Name = "gridKennzahlen", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false };
            var boxes = new Panel { Dock = DockStyle.Top, Height = 26 };
            boxes.Controls.AddRange(new Control[] { chkBranchenwerte, chkDebitoren, lblBranche });
            gridDebitoren.Columns.Add("Debitor", "Debitor");
            gridDebitoren.Columns.Add("Saldo", "Offene Posten");
            // The Fill grid is added first, putting it in front in the z-order, so it is docked
            // last and takes only the space left by the Top panel and the Bottom grid.
            Controls.AddRange(new Control[] { gridKennzahlen, boxes, gridDebitoren });
            chkBranchenwerte.CheckedChanged += (s, e) => Ticked(BranchenwerteTicked, chkBranchenwerte);
            chkDebitoren.CheckedChanged += (s, e) => Ticked(DebitorenTicked, chkDebitoren);
        }

        /// <summary>The industry values box was ticked or cleared by the user.</summary>
        public event EventHandler<DataEventArgs<bool>> BranchenwerteTicked;

        /// <summary>The debtors box was ticked or cleared by the user.</summary>
        public event EventHandler<DataEventArgs<bool>> DebitorenTicked;

        /// <summary>Offers the boxes the start-up settings allow ([10] industry values, [11] debtors; -1 not offered, 1 ticked).</summary>
        public void Offer(IList<int> settings)
        {
            this.showing = true;
            // With null settings the lifted comparison is false, so && stops before indexing. With
            // 11 entries and [10] = 1, the industry box is shown and ticked, while the debtor box
            // stays hidden because Count is not above 11.
            chkBranchenwerte.Visible = settings?.Count > 10 && settings[10] != -1;
            chkBranchenwerte.Checked = chkBranchenwerte.Visible && settings[10] == 1;
            chkDebitoren.Visible = settings?.Count > 11 && settings[11] != -1;
            chkDebitoren.Checked = chkDebitoren.Visible && settings[11] == 1;
            this.showing = false;
        }

        public void ShowBranchenwerte(bool show, CockpitDataSources sources)
        {
            Follow(chkBranchenwerte, show);
            // Earlier industry columns are removed first so that repeated calls do not stack them.
            // ToList copies the matches because the loop changes the column collection.
            foreach (DataGridViewColumn column in gridKennzahlen.Columns.Cast<DataGridViewColumn>().Where(column => column.Name.StartsWith("BR", StringComparison.Ordinal)).ToList())
            {
                gridKennzahlen.Columns.Remove(column);
            }

            // When show is false, the loop has nothing to add and the call only removes columns.
            // Otherwise only years that have industry values get a column.
            foreach (CockpitWJData year in show ? sources.DictOfWJData.Values.Where(year => year.Branchenwerte.Count > 0) : Enumerable.Empty<CockpitWJData>())
            {
                // The name gets the "BR" prefix that the removal above looks for, e.g.
                // "BR20230101" for a year starting 20230101.
                int column = gridKennzahlen.Columns.Add("BR" + year.DateFrom, "Branche " + Heading(year));
                foreach (DataGridViewRow row in gridKennzahlen.Rows)
                {
                    // Cell 0 holds the KPI name written by ShowValues. A KPI without an industry
                    // value for that year shows "-".
                    row.Cells[column].Value = year.Branchenwerte.TryGetValue((string)row.Cells[0].Value, out decimal value) ? Format(value) : "-";
                }
            }
        }

        public void SetBranche(string branche)
        {
            lblBranche.Text = string.IsNullOrEmpty(branche) ? string.Empty : "Branche: " + branche;
        }

        public void ShowDebitoren(bool show, CockpitDataSources sources)
        {
            Follow(chkDebitoren, show);
            // Cleared on every call. When hidden, an empty dictionary leaves the grid empty as
            // well as invisible.
            gridDebitoren.Rows.Clear();
            foreach (KeyValuePair<string, decimal> debitor in show ? sources.DictDebitorData : new Dictionary<string, decimal>())
            {
                gridDebitoren.Rows.Add(debitor.Key, Format(debitor.Value));
            }

            gridDebitoren.Visible = show;
        }

        /// <summary>The box follows what is shown, without asking again.</summary>
        private void Follow(CheckBox box, bool show)
        {
            this.showing = true;
            box.Checked = show;
            this.showing = false;
        }

        private void Ticked(EventHandler<DataEventArgs<bool>> handler, CheckBox box)
        {
            // Only changes made by the user reach the work item; Follow and Offer set the flag
            // around their own changes.
            if (!this.showing)
            {
                handler?.Invoke(this, new DataEventArgs<bool>(box.Checked));
            }
        }

        public static string Heading(CockpitWJData year)
        {
            // Without a Bezeichnung the dates are shown raw, e.g. "20230101 - 20231231".
            return string.IsNullOrEmpty(year.Bezeichnung) ? year.DateFrom + " - " + year.DateTo : year.Bezeichnung;
        }

        public static string Format(decimal? value)
        {
            // Null, meaning the KPI has no value, is shown as "-" instead of a number.
            return value.HasValue ? value.Value.ToString("N2", ValueCulture) : "-";
        }

        public void ShowValues(CockpitDataSources sources)
        {
            List<CockpitWJData> years = sources.DictOfWJData.Values.ToList();
            // Clearing the columns also removes the grid's rows, so each call rebuilds the table
            // from scratch.
            gridKennzahlen.Columns.Clear();
            gridKennzahlen.Columns.Add("Kennzahl", "Kennzahl");
            foreach (CockpitWJData year in years)
            {
                // The "WJ" prefix keeps year columns clear of the "BR" prefix that
                // ShowBranchenwerte removes.
                gridKennzahlen.Columns.Add("WJ" + year.DateFrom, Heading(year));
            }

            foreach (string name in years.SelectMany(year => year.Kennzahlen.Select(pair => pair.Key)).Distinct())
            {
                // Cells follow the column order above: the name first, then one formatted value
                // per year in the same year order.
                gridKennzahlen.Rows.Add(new object[] { name }.Concat(years.Select(year => (object)Format(year.Kennzahlen.FirstOrDefault(pair => pair.Key == name).Value))).ToArray());
            }
        }
    }
}

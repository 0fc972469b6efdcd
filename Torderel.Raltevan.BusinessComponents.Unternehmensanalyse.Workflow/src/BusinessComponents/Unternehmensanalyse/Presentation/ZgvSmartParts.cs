/*
 * Builds the Zgv wizard's pages, each of which edits a DataSet kept in the work item's state under
 * its page key. Each edit page checks that the tables and first rows it needs exist, fills its
 * controls, and only then keeps the data set, so handlers fired while filling do not write into
 * the new data. Later edits go through SetFirstRow into the first row of the named table. Page 4
 * can run a fetch action and refill from the same data set. Page 5 shows the XBRL file's data view
 * as text, using XbrlPage3SmartPart.HtmlPageText, whenever it becomes visible.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Torderel.Framework.ActionModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares
{
    /// <summary>Zgv wizard, page 1 (general): what the wizard sends.</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ZgvPage1SmartPart")]
    public class ZgvPage1SmartPart : UserControl
    {
        public ZgvPage1SmartPart()
        {
            Name = "ZgvPage1SmartPart";
            // Static text only; this page binds no state.
            Controls.Add(new Label
            {
                Name = "lblInfo",
                Dock = DockStyle.Fill,
                Text = "Der Assistent erstellt aus den gewählten Zeiträumen eine XBRL-Datei und übermittelt sie an das Rechenzentrum des Rating-Verbunds.",
            });
        }
    }

    /// <summary>Zgv wizard, page 2 (company data): company name, town, postcode (table 1 [4], [5], [6]), member number and group (table 2 [0], [1]).</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ZgvPage2SmartPart")]
    public class ZgvPage2SmartPart : WizardPagePart
    {
        private const string ParamsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ZgvWizardPage2Params";
        private readonly TextBox firma = new TextBox { Name = "txtFirmenname", Left = 140, Top = 10, Width = 260 };
        private readonly TextBox ort = new TextBox { Name = "txtOrt", Left = 140, Top = 38, Width = 260 };
        private readonly TextBox plz = new TextBox { Name = "txtPlz", Left = 140, Top = 66, Width = 80 };
        private readonly TextBox mitglied = new TextBox { Name = "txtMitgliedsnummer", Left = 140, Top = 100, Width = 160 };
        private readonly ComboBox verbund = new ComboBox { Name = "cmbVerbund", Left = 140, Top = 128, Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
        /// <summary>
        /// Set only at the end of a complete Bind; until then, edits reach SetFirstRow with no
        /// table.
        /// </summary>
        private DataSet data;

        public ZgvPage2SmartPart()
        {
            Name = "ZgvPage2SmartPart";
            Controls.Add(new Label { Text = "Firmenname", Left = 10, Top = 12, Width = 120 });
            Controls.Add(new Label { Text = "Ort", Left = 10, Top = 40, Width = 120 });
            Controls.Add(new Label { Text = "PLZ", Left = 10, Top = 68, Width = 120 });
            Controls.Add(new Label { Text = "Mitgliedsnummer", Left = 10, Top = 102, Width = 120 });
            Controls.Add(new Label { Text = "Verbund", Left = 10, Top = 130, Width = 120 });
            verbund.Items.AddRange(new object[] { "(keiner)", "PRIRETRO", "TALMEREN", "ELRATOR", "SELNORO", "TORRAREX" });
            // Columns 4 to 6 of table 1 and column 0 of table 2 take the texts as typed.
            firma.TextChanged += (s, e) => Set(1, 4, firma.Text);
            ort.TextChanged += (s, e) => Set(1, 5, ort.Text);
            plz.TextChanged += (s, e) => Set(1, 6, plz.Text);
            mitglied.TextChanged += (s, e) => Set(2, 0, mitglied.Text);
            // The list position is stored as Int16, and no selection (-1) is stored as 0, the
            // first entry.
            verbund.SelectedIndexChanged += (s, e) => Set(2, 1, (short)Math.Max(0, verbund.SelectedIndex));
            Controls.AddRange(new Control[] { firma, ort, plz, mitglied, verbund });
        }

        protected override void Bind(UIWorkItem item)
        {
            DataSet values = item?.State[ParamsKey] as DataSet;
            // All three tables must exist, with first rows in tables 1 and 2; otherwise the page
            // keeps its controls and any data set it held before.
            if (values == null || values.Tables.Count < 3 || values.Tables[1].Rows.Count == 0 || values.Tables[2].Rows.Count == 0)
            {
                return;
            }

            DataRow send = values.Tables[1].Rows[0], group = values.Tables[2].Rows[0];
            firma.Text = send[4] as string ?? string.Empty;
            ort.Text = send[5] as string ?? string.Empty;
            plz.Text = send[6] as string ?? string.Empty;
            mitglied.Text = group[0] as string ?? string.Empty;
            // A cell that is not Int16, such as DBNull, counts as 0.
            short nr = group[1] is short s ? s : (short)0;
            // Positions outside the list fall back to 0: with six entries, a stored 6 or -1
            // selects the first.
            verbund.SelectedIndex = nr >= 0 && nr < verbund.Items.Count ? nr : 0;
            // Kept only now, so the handlers fired above did not write into this data set.
            data = values;
        }

        /// <summary>
        /// Writes into the first row of the given table of the kept data set; with none kept,
        /// SetFirstRow receives null.
        /// </summary>
        private void Set(int table, int column, object value) => SetFirstRow(data?.Tables[table], column, value);
    }

    /// <summary>Zgv wizard, page 3 (years): the period (table 1 [0], a row of table 0) and the years before it (table 1 [1]).</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ZgvPage3SmartPart")]
    public class ZgvPage3SmartPart : WizardPagePart
    {
        private const string ParamsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ZgvWizardPage3Params";
        private readonly ComboBox period = new ComboBox { Name = "cmbZeitraum", Left = 140, Top = 10, Width = 300, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly NumericUpDown yearsBefore = new NumericUpDown { Name = "numVorjahre", Left = 140, Top = 40, Width = 60, Minimum = 0, Maximum = 9 };
        private DataSet data;

        public ZgvPage3SmartPart()
        {
            Name = "ZgvPage3SmartPart";
            Controls.Add(new Label { Text = "Zeitraum", Left = 10, Top = 12, Width = 120 });
            Controls.Add(new Label { Text = "Vorjahre", Left = 10, Top = 42, Width = 120 });
            // Column 0 of table 1 takes the period as a list position, and column 1 takes the
            // years.
            period.SelectedIndexChanged += (s, e) => Set(0, period.SelectedIndex);
            yearsBefore.ValueChanged += (s, e) => Set(1, (int)yearsBefore.Value);
            Controls.Add(period);
            Controls.Add(yearsBefore);
        }

        protected override void Bind(UIWorkItem item)
        {
            DataSet values = item?.State[ParamsKey] as DataSet;
            // Cleared first, so a failed bind leaves no earlier data set to write into and
            // handlers fired by ShowPeriods get no table.
            data = null;
            if (values == null || values.Tables.Count < 2 || values.Tables[1].Rows.Count == 0)
            {
                return;
            }

            DataRow settings = values.Tables[1].Rows[0];
            // Column 1 of each table 0 row supplies the period text; the stored position and years
            // go with the two controls to the base helper.
            ShowPeriods(period, values.Tables[0], row => row[1], (int)settings[0], yearsBefore, (int)settings[1]);
            data = values;
        }

        private void Set(int column, int value) => SetFirstRow(data?.Tables[1], column, value);
    }

    /// <summary>
    /// Zgv wizard, page 4 (creator): the office data taken over (1) or entered (2) (table 1 [9]); the office's advisor number,
    /// name, street, town, postcode (table 3 [0]..[4]); "Daten holen" takes the office data kept last.
    /// </summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ZgvPage4SmartPart")]
    public class ZgvPage4SmartPart : WizardPagePart
    {
        private const string ParamsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ZgvWizardPage4Params";
        private const string FetchAction = "Torderel.Raltevan.ApplicationComponents.Anse.ZgvIrwKanzleiDatenHolen";
        private readonly RadioButton taken = new RadioButton { Name = "rbDatenHolen", Text = "Kanzleidaten übernehmen", Left = 10, Top = 10, Width = 200 };
        private readonly RadioButton entered = new RadioButton { Name = "rbBetreuerDaten", Text = "Betreuerdaten eingeben", Left = 220, Top = 10, Width = 200 };
        private readonly Button fetch = new Button { Name = "btnDatenHolen", Text = "Daten holen", Left = 10, Top = 190, Width = 120 };
        /// <summary>
        /// Text box i edits column i of table 3, in the order number, name, street, town, postcode.
        /// </summary>
        private readonly TextBox[] fields =
        {
            new TextBox { Name = "txtBeraternummer", Left = 140, Top = 40, Width = 120 },
            new TextBox { Name = "txtKanzleiname", Left = 140, Top = 68, Width = 260 },
            new TextBox { Name = "txtKanzleiStrasse", Left = 140, Top = 96, Width = 260 },
            new TextBox { Name = "txtKanzleiOrt", Left = 140, Top = 124, Width = 260 },
            new TextBox { Name = "txtKanzleiPlz", Left = 140, Top = 152, Width = 80 },
        };
        private DataSet data;

        public ZgvPage4SmartPart()
        {
            Name = "ZgvPage4SmartPart";
            string[] labels = { "Beraternummer", "Kanzlei", "Straße", "Ort", "PLZ" };
            for (int i = 0; i < fields.Length; i++)
            {
                // A for loop shares one i across all iterations, so each handler keeps its own
                // copy; without it, every handler would see i as 5.
                int column = i;
                // Each label sits two pixels lower than its box.
                Controls.Add(new Label { Text = labels[i], Left = 10, Top = fields[i].Top + 2, Width = 120 });
                fields[i].TextChanged += (s, e) => Set(3, column, fields[column].Text);
                Controls.Add(fields[i]);
            }
            // Only the take-over button writes column 9 (1 taken, 2 entered); checking the other
            // button unchecks it, and its handler then writes 2.
            taken.CheckedChanged += (s, e) => Set(1, 9, taken.Checked ? 1 : 2);
            fetch.Click += (s, e) =>
            {
                // A missing work item, action manager or action skips the action without a
                // message, and the fields are still refilled.
                WorkItem?.Services.Get<IActionManager>()?.GetAction(FetchAction)?.Execute();
                // Refills from the data set kept by the last Show; when none was kept, Show
                // receives null and returns.
                Show(data);
            };
            Controls.AddRange(new Control[] { taken, entered, fetch });
        }

        protected override void Bind(UIWorkItem item)
        {
            Show(item?.State[ParamsKey] as DataSet);
        }

        private void Show(DataSet values)
        {
            // Cleared first, so incomplete tables keep nothing and handlers fired while filling
            // get no table.
            data = null;
            // Needs four tables, with first rows in tables 1 and 3.
            if (values == null || values.Tables.Count < 4 || values.Tables[1].Rows.Count == 0 || values.Tables[3].Rows.Count == 0)
            {
                return;
            }

            DataRow office = values.Tables[3].Rows[0];
            // Stops at the shorter of the five boxes and the row's columns, so boxes past the last
            // column keep their text.
            for (int i = 0; i < fields.Length && i < office.ItemArray.Length; i++)
            {
                fields[i].Text = office[i] as string ?? string.Empty;
            }
            // Any stored value other than 2 means the office data are taken over.
            taken.Checked = (int)values.Tables[1].Rows[0][9] != 2;
            entered.Checked = !taken.Checked;
            data = values;
        }

        private void Set(int table, int column, object value) => SetFirstRow(data?.Tables[table], column, value);
    }

    /// <summary>Zgv wizard, page 5 (data view): the data view of the XBRL file (table 1 [7]), read as text when shown.</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ZgvPage5SmartPart")]
    public class ZgvPage5SmartPart : WizardPagePart
    {
        private const string ParamsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ZgvWizardPage5Params";
        private readonly TextBox page = new TextBox { Name = "txtDatenansicht", Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false };
        /// <summary>
        /// The data set under the page key; column 7 of table 1's first row names the data-view
        /// file.
        /// </summary>
        private DataSet data;

        public ZgvPage5SmartPart()
        {
            Name = "ZgvPage5SmartPart";
            Controls.Add(page);
            // Reads the file again each time the page becomes visible; with no file name, or no
            // such file, the text stays as it was.
            VisibleChanged += (s, e) =>
            {
                string file = data != null && data.Tables[1].Rows.Count > 0 ? data.Tables[1].Rows[0][7] as string : null;
                if (Visible && !string.IsNullOrEmpty(file) && File.Exists(file))
                {
                    page.Text = XbrlPage3SmartPart.HtmlPageText(file);
                }
            };
        }

        protected override void Bind(UIWorkItem item)
        {
            data = item?.State[ParamsKey] as DataSet;
        }
    }
}

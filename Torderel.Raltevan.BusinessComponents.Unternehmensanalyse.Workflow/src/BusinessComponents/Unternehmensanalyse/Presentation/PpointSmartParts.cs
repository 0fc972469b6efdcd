/*
 * Five wizard pages of a PowerPoint export, each reading a DataTable or DataSet from the work
 * item's state in Bind and writing user choices straight into its rows, mostly the first row of
 * the parameter table. Page 1 records the report choice and kind and runs a named action on each
 * change, while pages 2 to 4 and the HGB page only edit their data. Each page either stores its
 * table in a field only after filling its controls or suppresses writes with a flag. That way,
 * control events raised while filling do not write back.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Torderel.Framework.ActionModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares
{
    /// <summary>
    /// PowerPoint wizard, page 1 (choice): a new report (1), a stored one as it is (0) or changed (2) (table 2 [0]); the
    /// industry report (0) or the HGB single-company one (1) (table 2 [3]).
    /// </summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PpointPage1SmartPart")]
    public class PpointPage1SmartPart : WizardPagePart
    {
        private const string ParamsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PpointWizardPage1Params";
        private const string ChoiceAction = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PowerPointAuswRadioChanged";
        private const string KindAction = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.HgbPowerPointAuswRadioChanged";
        /// <summary>
        /// The three report choices sit directly on the page and the two kinds in their own
        /// GroupBox, so each set is a separate radio group.
        /// </summary>
        private readonly RadioButton neu = new RadioButton { Name = "rbNeuerBericht", Text = "Neuen Bericht erstellen", Left = 10, Top = 10, Width = 300 };
        private readonly RadioButton vorhanden = new RadioButton { Name = "rbVorhandenerBericht", Text = "Gespeicherten Bericht öffnen", Left = 10, Top = 36, Width = 300 };
        private readonly RadioButton geaendert = new RadioButton { Name = "rbGeaenderterBericht", Text = "Gespeicherten Bericht neu erstellen", Left = 10, Top = 62, Width = 300 };
        private readonly RadioButton midias = new RadioButton { Name = "rbBranchenbericht", Text = "Branchenbericht", Left = 10, Top = 10, Width = 250 };
        private readonly RadioButton hgb = new RadioButton { Name = "rbHgbEinzelunternehmen", Text = "HGB-Einzelunternehmen", Left = 10, Top = 36, Width = 250 };
        private DataTable variables;

        public PpointPage1SmartPart()
        {
            Name = "PpointPage1SmartPart";
            var kind = new GroupBox { Text = "Berichtsart", Left = 10, Top = 100, Width = 320, Height = 70 };
            kind.Controls.Add(midias);
            kind.Controls.Add(hgb);
            Controls.AddRange(new Control[] { neu, vorhanden, geaendert, kind });
            // Arguments are button, column and value: each choice writes its number into column 0
            // and each kind into column 3 of row 0.
            neu.CheckedChanged += (s, e) => Choose(neu, 0, 1, ChoiceAction);
            vorhanden.CheckedChanged += (s, e) => Choose(vorhanden, 0, 0, ChoiceAction);
            geaendert.CheckedChanged += (s, e) => Choose(geaendert, 0, 2, ChoiceAction);
            midias.CheckedChanged += (s, e) => Choose(midias, 3, 0, KindAction);
            hgb.CheckedChanged += (s, e) => Choose(hgb, 3, 1, KindAction);
        }

        protected override void Bind(UIWorkItem item)
        {
            DataTable table = item?.State[ParamsKey] as DataTable;
            if (table == null || table.Rows.Count == 0)
            {
                return;
            }

            // Column 0 must hold a boxed int: 1 checks neu, 0 vorhanden and any other value
            // geaendert; column 3 likewise picks hgb for 1 and midias otherwise.
            int choice = (int)table.Rows[0][0];
            (choice == 1 ? neu : choice == 0 ? vorhanden : geaendert).Checked = true;
            ((int)table.Rows[0][3] == 1 ? hgb : midias).Checked = true;
            // On the first bind variables is still null here, so the CheckedChanged events raised
            // by setting the buttons above return early in Choose and neither write nor run
            // actions.
            variables = table;
        }

        private void Choose(RadioButton button, int column, int value, string action)
        {
            // CheckedChanged also fires on the button being cleared; returning when it is
            // unchecked means one switch writes once: choosing geaendert writes 2 into column 0
            // and runs the choice action.
            if (!button.Checked || variables == null || variables.Rows.Count == 0)
            {
                return;
            }

            variables.Rows[0][column] = value;
            WorkItem?.Services.Get<IActionManager>()?.GetAction(action)?.Execute();
        }
    }

    /// <summary>PowerPoint wizard, page 2 (stored reports): the report to open or to change (Col_Selected of table 0).</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PpointPage2SmartPart")]
    public class PpointPage2SmartPart : WizardPagePart
    {
        private const string ParamsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PpointWizardPage2Params";
        private readonly DocumentChoiceList reports = new DocumentChoiceList { Name = "clbBerichte", Dock = DockStyle.Fill };

        public PpointPage2SmartPart()
        {
            Name = "PpointPage2SmartPart";
            Controls.Add(reports);
        }

        /// <summary>
        /// A missing state value or one that is not a DataTable is passed on as null.
        /// </summary>
        protected override void Bind(UIWorkItem item)
        {
            // [1] the file name
            reports.Bind(item?.State[ParamsKey] as DataTable, 1);
        }
    }

    /// <summary>PowerPoint wizard, page 3 (years): the balance sheet (table 2 [6], a row of table 1; its area into [2]), the years before it [7] and the report's name [8].</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PpointPage3SmartPart")]
    public class PpointPage3SmartPart : WizardPagePart
    {
        private const string ParamsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PpointWizardPage3Params";
        private readonly ComboBox period = new ComboBox { Name = "cmbZeitraum", Left = 140, Top = 10, Width = 300, DropDownStyle = ComboBoxStyle.DropDownList };
        /// <summary>
        /// Limits the years before the balance sheet to 0 through 4; the value is written as an int
        /// into column 7.
        /// </summary>
        private readonly NumericUpDown yearsBefore = new NumericUpDown { Name = "numVorjahre", Left = 140, Top = 40, Width = 60, Minimum = 0, Maximum = 4 };
        private readonly TextBox reportName = new TextBox { Name = "txtBerichtname", Left = 140, Top = 70, Width = 300 };
        private DataSet data;

        public PpointPage3SmartPart()
        {
            Name = "PpointPage3SmartPart";
            Controls.Add(new Label { Text = "Bilanz", Left = 10, Top = 12, Width = 120 });
            Controls.Add(new Label { Text = "Vorjahre", Left = 10, Top = 42, Width = 120 });
            Controls.Add(new Label { Text = "Berichtname", Left = 10, Top = 72, Width = 120 });
            period.SelectedIndexChanged += (s, e) =>
            {
                // Column 6 gets the list index of the chosen balance sheet, which is also its row
                // in table 1, or -1 when nothing is selected.
                Set(6, period.SelectedIndex);
                // the employee years are those of the chosen balance sheet's area (table 1 [0] into table 2 [2])
                if (data != null && period.SelectedIndex >= 0 && period.SelectedIndex < data.Tables[1].Rows.Count)
                {
                    Set(2, data.Tables[1].Rows[period.SelectedIndex][0]);
                }
            };
            yearsBefore.ValueChanged += (s, e) => Set(7, (int)yearsBefore.Value);
            reportName.TextChanged += (s, e) => Set(8, reportName.Text);
            Controls.AddRange(new Control[] { period, yearsBefore, reportName });
            // the balance sheets follow the report kind chosen on page 1: read them when the page is shown
            VisibleChanged += (s, e) =>
            {
                if (Visible)
                {
                    // Re-reads the data set kept from the last successful Show; when there was
                    // none, data is null and the page stays empty until Bind runs again.
                    Show(data);
                }
            };
        }

        protected override void Bind(UIWorkItem item)
        {
            Show(item?.State[ParamsKey] as DataSet);
        }

        private void Show(DataSet values)
        {
            // Cleared first so the change events raised while the combo, years and name are filled
            // hand a null table to SetFirstRow and skip the column 2 copy; it is set again only at
            // the end.
            data = null;
            // Needs at least three tables and a first row in table 2, whose columns 6 and 7 must
            // hold boxed ints.
            if (values == null || values.Tables.Count < 3 || values.Tables[2].Rows.Count == 0)
            {
                return;
            }

            DataRow row = values.Tables[2].Rows[0];
            ShowPeriods(period, values.Tables[1], balance => balance["Text"], (int)row[6], yearsBefore, (int)row[7]);
            reportName.Text = row[8] as string ?? string.Empty;
            data = values;
        }

        private void Set(int column, object value) => SetFirstRow(data?.Tables[2], column, value);
    }

    /// <summary>PowerPoint wizard, page 4 (employees): the employees liable to social insurance of the years (table 3 [3]); the years are filled when the page is reached.</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PpointPage4SmartPart")]
    public class PpointPage4SmartPart : WizardPagePart
    {
        private const string ParamsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PpointWizardPage4Params";
        /// <summary>
        /// Five fixed slots: rows of table 3 beyond the fifth are neither shown nor written.
        /// </summary>
        private readonly Label[] years = new Label[5];
        private readonly NumericUpDown[] counts = new NumericUpDown[5];
        private DataTable employees;
        /// <summary>
        /// True while Show fills the controls, so the ValueChanged handlers do not write those
        /// values back.
        /// </summary>
        private bool showing;

        public PpointPage4SmartPart()
        {
            Name = "PpointPage4SmartPart";
            Controls.Add(new Label { Text = "Jahr", Left = 10, Top = 10, Width = 120 });
            Controls.Add(new Label { Text = "Mitarbeiter", Left = 140, Top = 10, Width = 120 });
            for (int i = 0; i < years.Length; i++)
            {
                // A copy for the closure: the for variable is shared by all iterations and would
                // be 5 in every handler.
                int row = i;
                years[i] = new Label { Name = "lblJahr" + i, Left = 10, Top = 40 + i * 28, Width = 120 };
                counts[i] = new NumericUpDown { Name = "numMitarbeiter" + i, Left = 140, Top = 38 + i * 28, Width = 100, Maximum = 1000000, DecimalPlaces = 1 };
                counts[i].ValueChanged += (s, e) =>
                {
                    if (!showing && employees != null && row < employees.Rows.Count)
                    {
                        employees.Rows[row][3] = counts[row].Value;
                    }
                };
                Controls.Add(years[i]);
                Controls.Add(counts[i]);
            }
            VisibleChanged += (s, e) =>
            {
                if (Visible)
                {
                    Show();
                }
            };
        }

        protected override void Bind(UIWorkItem item)
        {
            DataSet values = item?.State[ParamsKey] as DataSet;
            employees = values != null && values.Tables.Count > 3 ? values.Tables[3] : null;
            Show();
        }

        private void Show()
        {
            showing = true;
            for (int i = 0; i < years.Length; i++)
            {
                DataRow row = employees != null && i < employees.Rows.Count ? employees.Rows[i] : null;
                // A slot is used when its row exists and its year in column 0 is above 0; unused
                // slots are cleared and disabled.
                bool used = row != null && (int)row[0] > 0;
                years[i].Text = used ? row[0] + " (" + row[1] + " Monate)" : string.Empty;
                counts[i].Enabled = used;
                // NumericUpDown throws for values outside Minimum and Maximum, so the count is
                // clamped: -3 shows as 0 and 2000000 as 1000000; column 3 must hold a boxed
                // decimal.
                counts[i].Value = used ? Math.Min(counts[i].Maximum, Math.Max(0m, (decimal)row[3])) : 0m;
            }
            showing = false;
        }
    }

    /// <summary>PowerPoint wizard, HGB page: the HGB single-company presentation's template (table 4: [2] text, [1] folder, [3] file) and the presentation's name [8].</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.HgbPpointPage1SmartPart")]
    public class HgbPpointPage1SmartPart : WizardPagePart
    {
        private const string ParamsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.HgbPpointWizardPage1Params";
        private readonly Label template = new Label { Name = "lblVorlage", Left = 10, Top = 10, Width = 450, Height = 40 };
        private readonly TextBox presentation = new TextBox { Name = "txtPraesentation", Left = 140, Top = 60, Width = 300 };
        private DataTable table;

        public HgbPpointPage1SmartPart()
        {
            Name = "HgbPpointPage1SmartPart";
            Controls.Add(template);
            Controls.Add(new Label { Text = "Präsentation", Left = 10, Top = 62, Width = 120 });
            Controls.Add(presentation);
            presentation.TextChanged += (s, e) => SetFirstRow(table, 8, presentation.Text);
        }

        protected override void Bind(UIWorkItem item)
        {
            // Cleared first so the TextChanged raised by setting the name below hands a null table
            // to SetFirstRow instead of writing into the new row.
            table = null;
            DataTable values = item?.State[ParamsKey] as DataTable;
            if (values == null || values.Rows.Count == 0)
            {
                return;
            }

            DataRow row = values.Rows[0];
            // Column 2 is a caption and columns 1 and 3 a folder and a file name without
            // extension: folder Vorlagen and file Bericht give Vorlagen\Bericht.pptx on Windows,
            // and a missing folder leaves just the file name.
            template.Text = row[2] + ": " + System.IO.Path.Combine(row[1] as string ?? string.Empty, (row[3] as string ?? string.Empty) + ".pptx");
            presentation.Text = row[8] as string ?? string.Empty;
            table = values;
        }
    }
}

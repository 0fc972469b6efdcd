/*
 * Builds the XBRL export wizard's pages. The edit pages read a DataSet or DataTable from the work
 * item's state under a page key, fill their controls from the first settings row, and write each
 * edit back through SetFirstRow, so the settings travel in the state itself. Page 3 turns an HTML
 * control file into plain text whenever it becomes visible, using a helper that the Zgv data-view
 * page also uses. The end page shows the result it receives through a subscribed event.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Torderel.Framework.EventModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares
{
    /// <summary>XBRL export, page 1 (general): what the export writes.</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.XbrlPage1SmartPart")]
    public class XbrlPage1SmartPart : UserControl
    {
        public XbrlPage1SmartPart()
        {
            Name = "XbrlPage1SmartPart";
            // Static text only; this page binds no state.
            Controls.Add(new Label
            {
                Name = "lblInfo",
                Dock = DockStyle.Fill,
                Text = "Der Assistent exportiert die Gewinn- und Verlustrechnung der gewählten Zeiträume als XBRL-Datei (HGB-Taxonomie).",
            });
        }
    }

    /// <summary>XBRL export, page 2 (periods): the status of the periods and the number of years before the newest (table 1 [0], [1]); the periods (table 0) for a look.</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.XbrlPage2SmartPart")]
    public class XbrlPage2SmartPart : WizardPagePart
    {
        private const string ParamsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.XbrlWizardPage2Params";
        private readonly ComboBox status = new ComboBox { Name = "cmbBilanzstatus", Left = 140, Top = 10, Width = 120, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly NumericUpDown yearsBefore = new NumericUpDown { Name = "numVorjahre", Left = 140, Top = 40, Width = 60, Minimum = 0, Maximum = 9 };
        private readonly ListBox periods = new ListBox { Name = "lstZeitraeume", Left = 10, Top = 72, Width = 400, Height = 150 };
        /// <summary>
        /// The bound data set; Set writes into its table 1.
        /// </summary>
        private DataSet data;

        public XbrlPage2SmartPart()
        {
            Name = "XbrlPage2SmartPart";
            Controls.Add(new Label { Text = "Bilanzstatus", Left = 10, Top = 12, Width = 120 });
            Controls.Add(new Label { Text = "Vorjahre", Left = 10, Top = 42, Width = 120 });
            status.Items.AddRange(new object[] { "Ist", "Plan" });
            // Stores the list position plus one: Ist is 1, Plan is 2, and no selection (-1) writes
            // 0.
            status.SelectedIndexChanged += (s, e) => Set(0, status.SelectedIndex + 1);
            yearsBefore.ValueChanged += (s, e) => Set(1, (int)yearsBefore.Value);
            Controls.Add(status);
            Controls.Add(yearsBefore);
            Controls.Add(periods);
        }

        protected override void Bind(UIWorkItem item)
        {
            // data is kept before the controls are filled, so their change handlers write the
            // values shown back into table 1.
            data = item?.State[ParamsKey] as DataSet;
            if (data == null || data.Tables.Count < 2 || data.Tables[1].Rows.Count == 0)
            {
                return;
            }

            DataRow settings = data.Tables[1].Rows[0];
            // Maps a stored 1 to Ist and 2 to Plan; any other value clears the selection.
            status.SelectedIndex = (int)settings[0] == 2 ? 1 : (int)settings[0] == 1 ? 0 : -1;
            // Clamps the stored years to 0 through 9, so 12 shows 9 and -3 shows 0.
            yearsBefore.Value = Math.Max(0, Math.Min(yearsBefore.Maximum, (int)settings[1]));
            periods.Items.Clear();
            // Table 0 rows are listed for viewing only, as "Von - Bis  Bezeichnung"; nothing here
            // writes back to them.
            foreach (DataRow period in data.Tables[0].Rows)
            {
                periods.Items.Add(period["Von"] + " - " + period["Bis"] + "  " + period["Bezeichnung"]);
            }
        }

        /// <summary>
        /// With no data set, or fewer than two tables, SetFirstRow receives null.
        /// </summary>
        private void Set(int column, int value) => SetFirstRow(data != null && data.Tables.Count > 1 ? data.Tables[1] : null, column, value);
    }

    /// <summary>XBRL export, page 3 (data control): the data-control page of the values written (table 1 [2]), read as text when shown.</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.XbrlPage3SmartPart")]
    public class XbrlPage3SmartPart : WizardPagePart
    {
        private const string ParamsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.XbrlWizardPage3Params";
        private readonly TextBox page = new TextBox { Name = "txtKontrolle", Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false };
        /// <summary>
        /// The table under the page key; column 2 of its first row names the HTML file.
        /// </summary>
        private DataTable settings;

        public XbrlPage3SmartPart()
        {
            Name = "XbrlPage3SmartPart";
            Controls.Add(page);
            // Reads the file each time the page becomes visible, so the text matches the file as
            // it is at that moment; a missing path or file leaves the previous text.
            VisibleChanged += (s, e) =>
            {
                string file = settings != null && settings.Rows.Count > 0 ? settings.Rows[0][2] as string : null;
                if (Visible && !string.IsNullOrEmpty(file) && File.Exists(file))
                {
                    page.Text = HtmlPageText(file);
                }
            };
        }

        /// <summary>The HTML page of the file as text: one line per table row, the cells parted by tabs.</summary>
        internal static string HtmlPageText(string file)
        {
            // Row and heading ends become line breaks and cell ends become tabs before all tags
            // are stripped, so the order of the replacements matters. Example:
            // <tr><td>A</td><td>1&amp;2</td></tr> becomes A, tab, 1&2, tab, line break.
            string text = Regex.Replace(File.ReadAllText(file), "</(tr|h3)>", Environment.NewLine, RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "</t[dh]>", "\t", RegexOptions.IgnoreCase);
            // Decoding comes after stripping, so an encoded &lt;b&gt; becomes the text <b> rather
            // than being removed as a tag.
            return WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", string.Empty));
        }

        protected override void Bind(UIWorkItem item)
        {
            settings = item?.State[ParamsKey] as DataTable;
        }
    }

    /// <summary>XBRL export, page 4 (target): the analysis' output folder or a chosen one, and the file name (table 1 [4], [7], [8]).</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.XbrlPage4SmartPart")]
    public class XbrlPage4SmartPart : WizardPagePart
    {
        private const string ParamsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.XbrlWizardPage4Params";
        private readonly RadioButton output = new RadioButton { Name = "rbAusgabeordner", Text = "Ausgabeordner der Analyse", Left = 10, Top = 10, Width = 300 };
        private readonly RadioButton chosen = new RadioButton { Name = "rbEigenerOrdner", Text = "Ordner", Left = 10, Top = 36, Width = 80 };
        private readonly TextBox folder = new TextBox { Name = "txtPfad", Left = 100, Top = 36, Width = 300 };
        private readonly TextBox fileName = new TextBox { Name = "txtDateiname", Left = 100, Top = 66, Width = 300 };
        private DataTable settings;

        public XbrlPage4SmartPart()
        {
            Name = "XbrlPage4SmartPart";
            Controls.Add(output);
            Controls.Add(chosen);
            Controls.Add(folder);
            Controls.Add(new Label { Text = "Dateiname", Left = 10, Top = 68, Width = 80 });
            Controls.Add(fileName);
            // Only the output-folder button writes column 4 (1 output folder, 0 own folder);
            // checking the other button unchecks it, and its handler then writes 0.
            output.CheckedChanged += (s, e) => Set(4, output.Checked ? 1 : 0);
            // Columns 7 and 8 take the folder and the file name as typed.
            folder.TextChanged += (s, e) => Set(7, folder.Text);
            fileName.TextChanged += (s, e) => Set(8, fileName.Text);
        }

        protected override void Bind(UIWorkItem item)
        {
            // settings is set before the controls are filled, so their handlers write the values
            // shown back into the row.
            settings = item?.State[ParamsKey] as DataTable;
            if (settings == null || settings.Rows.Count == 0)
            {
                return;
            }

            DataRow row = settings.Rows[0];
            folder.Text = row[7] as string ?? string.Empty;
            fileName.Text = row[8] as string ?? string.Empty;
            // Only a stored 1 selects the analysis output folder.
            output.Checked = (int)row[4] == 1;
            chosen.Checked = !output.Checked;
        }

        private void Set(int column, object value) => SetFirstRow(settings, column, value);
    }

    /// <summary>XBRL export, end page: where the file went, or the error text the wizard reports.</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.XbrlEndPageSmartPart")]
    public class XbrlEndPageSmartPart : UserControl
    {
        private readonly Label result = new Label { Name = "lblErgebnis", Dock = DockStyle.Fill };

        public XbrlEndPageSmartPart()
        {
            Name = "XbrlEndPageSmartPart";
            Controls.Add(result);
        }

        [EventSubscription("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UpdateXbrlEndPageGui")]
        public void OnUpdateXbrlEndPageGui(object sender, EventArgs e)
        {
            string error = (e as DataEventArgs<string>)?.Data;
            // Any argument that is not a DataEventArgs<string>, or that carries an empty text,
            // shows the success message.
            result.Text = string.IsNullOrEmpty(error) ? "Die XBRL-Datei wurde erstellt." : error;
        }
    }
}

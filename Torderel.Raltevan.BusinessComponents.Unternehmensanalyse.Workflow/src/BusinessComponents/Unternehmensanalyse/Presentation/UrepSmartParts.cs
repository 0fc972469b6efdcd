/*
 * Builds the Urep wizard's pages as smart parts that take their state from the work item under a
 * per-page key. UrepSettingsPart finds the first settings row on Bind and passes it to each page's
 * Show override, which fills the controls. The controls' change handlers then write each edit,
 * column by column, straight back into that row through Set, so the data set itself carries the
 * choices from page to page. Pages 2 and 7 bind a document list from a table instead, and page 8
 * leaves all its work to its base. Page 1 runs a named action after writing its choice; pages 2
 * and 3 run theirs and then refresh from the data.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares
{
    // The company report (Urep) wizard's pages on the data set of IWizardUrepService (its summary tells the tables and
    // columns); the settings' flags are Int16 (1 yes, 0 no).

    /// <summary>Base of the Urep pages on the settings row (table 2).</summary>
    public class UrepSettingsPart : ReportPagePart
    {
        /// <summary>
        /// The table found by the last Bind, or null when the state held neither a table nor a data
        /// set with at least three tables; handlers read it at the moment they fire, so they always
        /// write to the table bound last.
        /// </summary>
        protected DataTable Settings { get; private set; }

        /// <summary>
        /// Each derived constructor sets the key before the part is bound, because Bind looks the
        /// state up under exactly this string.
        /// </summary>
        protected string ParamsKey { get; set; }

        protected override void Bind(UIWorkItem item)
        {
            object value = item.State[ParamsKey];
            // Accepts either the settings table itself or a data set, from which it takes table 2;
            // a data set with only two tables, or any other value, leaves Settings null. Example:
            // a data set with tables 0 to 3 yields Tables[2].
            Settings = value as DataTable ?? ((value as DataSet)?.Tables.Count > 2 ? ((DataSet)value).Tables[2] : null);
            // Show runs only when a first row exists, so an empty or missing table leaves the
            // controls as they were.
            if (Settings != null && Settings.Rows.Count > 0)
            {
                Show(Settings.Rows[0]);
            }
        }

        /// <summary>
        /// Fills the page's controls from the first settings row; the base version does nothing.
        /// </summary>
        protected virtual void Show(DataRow settings)
        {
        }

        /// <summary>
        /// Adds a check box at the given top and ties it to a settings column: checked writes 1,
        /// unchecked 0, as Int16. The box itself never reads the column, so the page must set
        /// Checked in its Show.
        /// </summary>
        protected CheckBox Flag(string name, string text, int top, int column)
        {
            var box = new CheckBox { Name = name, Text = text, Left = 10, Top = top, Width = 300 };
            box.CheckedChanged += (s, e) => Set(Settings, column, (short)(box.Checked ? 1 : 0));
            Controls.Add(box);
            return box;
        }
    }

    /// <summary>Urep wizard, page 1 (choice): a new report or the layout of an existing one.</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UrepPage1SmartPart")]
    public class UrepPage1SmartPart : UrepSettingsPart
    {
        private readonly RadioButton neu = new RadioButton { Name = "rbNeu", Text = "Neuen Unternehmensreport erstellen", Left = 10, Top = 10, Width = 320 };
        private readonly RadioButton vorhanden = new RadioButton { Name = "rbVorhanden", Text = "Layout für vorhandenen Unternehmensreport erstellen", Left = 10, Top = 40, Width = 320 };

        public UrepPage1SmartPart()
        {
            Name = "UrepPage1SmartPart";
            ParamsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UrepWizardPage1Params";
            Controls.AddRange(new Control[] { neu, vorhanden });
            // Both buttons report every change, so the button losing its check also calls Choose,
            // with chosen false, and is ignored there.
            neu.CheckedChanged += (s, e) => Choose(neu.Checked, 1);
            vorhanden.CheckedChanged += (s, e) => Choose(vorhanden.Checked, 2);
        }

        /// <summary>
        /// Acts only for the button that became checked, outside Filling, with a bound row and a
        /// value that differs from the stored one. Example: with a stored 1, checking the
        /// existing-report button writes 2 and runs the action; checking new again while 1 is
        /// stored does nothing.
        /// </summary>
        private void Choose(bool chosen, short value)
        {
            // a radio button checked again on getting the focus changes nothing
            if (chosen && !Filling && Settings != null && Settings.Rows.Count > 0 && (short)Settings.Rows[0][13] != value)
            {
                Set(Settings, 13, value);
                // The action runs after the column is written, so it sees the new choice.
                Execute("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UreportAuswRadioChanged");
            }
        }

        protected override void Show(DataRow settings)
        {
            // Any stored value other than 2, such as 0 or 1, shows a new report.
            neu.Checked = (short)settings[13] != 2;
            vorhanden.Checked = !neu.Checked;
        }
    }

    /// <summary>Urep wizard, page 2 (existing report): the report to take (exactly one), deleting reports.</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UrepPage2SmartPart")]
    public class UrepPage2SmartPart : ReportPagePart
    {
        private const string ParamsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UrepWizardPage2Params";
        private readonly DocumentChoiceList reports = new DocumentChoiceList { Name = "lstBerichte", Left = 10, Top = 10, Width = 400, Height = 160 };
        private readonly Button delete = new Button { Name = "btnLoeschen", Text = "Löschen", Left = 320, Top = 176, Width = 90 };

        public UrepPage2SmartPart()
        {
            Name = "UrepPage2SmartPart";
            Controls.AddRange(new Control[] { reports, delete });
            // After the delete action, the list binds its own current table again, so the rows
            // shown follow what the action left in that table.
            delete.Click += (s, e) =>
            {
                Execute("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UrepsDeleteTheDocs");
                reports.Bind(reports.Table, 0);
            };
        }

        protected override void Bind(UIWorkItem item)
        {
            // The state under the key must be a DataTable; any other value passes null to the
            // list.
            reports.Bind(item.State[ParamsKey] as DataTable, 0);
        }
    }

    /// <summary>Urep wizard, page 3 (periods): the first and last period; reading the periods anew.</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UrepPage3SmartPart")]
    public class UrepPage3SmartPart : UrepSettingsPart
    {
        private readonly ComboBox von = new ComboBox { Name = "cmbVon", Left = 120, Top = 10, Width = 300, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox bis = new ComboBox { Name = "cmbBis", Left = 120, Top = 40, Width = 300, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly Button fetch = new Button { Name = "btnDatenHolen", Text = "Zeiträume neu lesen", Left = 120, Top = 70, Width = 160 };
        /// <summary>
        /// Table 1 of the page's data set, which lists the periods in both boxes; Bind sets it
        /// before the base reads the settings, because Show needs it.
        /// </summary>
        private DataTable periods;

        public UrepPage3SmartPart()
        {
            Name = "UrepPage3SmartPart";
            ParamsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UrepWizardPage3Params";
            Controls.Add(new Label { Text = "Zeitraum von", Left = 10, Top = 12, Width = 100 });
            Controls.Add(new Label { Text = "Zeitraum bis", Left = 10, Top = 42, Width = 100 });
            Controls.AddRange(new Control[] { von, bis, fetch });
            // Columns 15 and 16 store the chosen positions in the list, not the period values
            // themselves.
            von.SelectedIndexChanged += (s, e) => Set(Settings, 15, (short)von.SelectedIndex);
            bis.SelectedIndexChanged += (s, e) => Set(Settings, 16, (short)bis.SelectedIndex);
            fetch.Click += (s, e) =>
            {
                Execute("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UpdateDatenholenUrep");
                // Sets WorkItem to its current value once the read action has run, so the property
                // setter runs again with the same work item.
                WorkItem = WorkItem;
            };
        }

        protected override void Bind(UIWorkItem item)
        {
            DataSet data = item.State[ParamsKey] as DataSet;
            // A data set with fewer than two tables leaves no periods, and PeriodTexts then
            // receives null.
            periods = data != null && data.Tables.Count > 1 ? data.Tables[1] : null;
            // Must follow the periods assignment, because base.Bind calls Show, which lists the
            // periods.
            base.Bind(item);
        }

        protected override void Show(DataRow settings)
        {
            object[] texts = PeriodTexts(periods);
            von.Items.Clear();
            bis.Items.Clear();
            von.Items.AddRange(texts);
            bis.Items.AddRange(texts);
            // A stored position past the end of the list falls to the last entry, and with no
            // periods the index becomes -1, meaning no selection. Example: five periods and a
            // stored 7 give index 4.
            von.SelectedIndex = Math.Min((short)settings[15], texts.Length - 1);
            bis.SelectedIndex = Math.Min((short)settings[16], texts.Length - 1);
        }
    }

    /// <summary>Urep wizard, page 4 (scheme): full or short report, with key figures or without.</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UrepPage4SmartPart")]
    public class UrepPage4SmartPart : UrepSettingsPart
    {
        private readonly RadioButton full = new RadioButton { Name = "rbVollstaendig", Text = "vollständig (mit den Zeiträumen)", Left = 10, Top = 10, Width = 300 };
        private readonly RadioButton shortScheme = new RadioButton { Name = "rbKurz", Text = "kurz", Left = 10, Top = 36, Width = 300 };
        private readonly CheckBox kennzahlen;

        public UrepPage4SmartPart()
        {
            Name = "UrepPage4SmartPart";
            ParamsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UrepWizardPage4Params";
            Controls.AddRange(new Control[] { full, shortScheme });
            // Column 3 holds the key-figures flag.
            kennzahlen = Flag("chkKennzahlen", "mit Kennzahlen", 70, 3);
            // Only the full button writes column 20 (1 full, 2 short); checking the short button
            // unchecks full, whose handler then writes 2.
            full.CheckedChanged += (s, e) => Set(Settings, 20, (short)(full.Checked ? 1 : 2));
        }

        protected override void Show(DataRow settings)
        {
            // Any stored value other than 2 shows the full scheme.
            full.Checked = (short)settings[20] != 2;
            shortScheme.Checked = !full.Checked;
            kennzahlen.Checked = (short)settings[3] == 1;
        }
    }

    /// <summary>Urep wizard, page 5 (options): cover page, table of contents, comment, threshold of notable changes, order of the periods.</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UrepPage5SmartPart")]
    public class UrepPage5SmartPart : UrepSettingsPart
    {
        private readonly CheckBox deckblatt;
        private readonly CheckBox inhalt;
        private readonly CheckBox kommentar;
        /// <summary>
        /// A percent with two decimal places, capped at 1000; column 4 stores it as an int of
        /// hundredths.
        /// </summary>
        private readonly NumericUpDown schwelle = new NumericUpDown { Name = "numSchwelle", Left = 200, Top = 100, Width = 80, DecimalPlaces = 2, Maximum = 1000 };
        private readonly RadioButton auf = new RadioButton { Name = "rbAufsteigend", Text = "Zeiträume aufsteigend", Left = 0, Top = 0, Width = 200 };
        private readonly RadioButton ab = new RadioButton { Name = "rbAbsteigend", Text = "Zeiträume absteigend", Left = 0, Top = 26, Width = 200 };

        public UrepPage5SmartPart()
        {
            Name = "UrepPage5SmartPart";
            ParamsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UrepWizardPage5Params";
            // Columns 1, 2 and 6 hold the cover, contents and comment flags.
            deckblatt = Flag("chkDeckblatt", "Deckblatt", 10, 1);
            inhalt = Flag("chkInhalt", "Inhaltsverzeichnis", 40, 2);
            kommentar = Flag("chkKommentar", "Abschnitt für Kommentare", 70, 6);
            Controls.Add(new Label { Text = "Auffällige Veränderung ab %", Left = 10, Top = 102, Width = 180 });
            Controls.Add(schwelle);
            // The two order buttons sit in a panel of their own, so they check and uncheck each
            // other within it.
            var order = new Panel { Left = 10, Top = 130, Width = 300, Height = 56 };
            order.Controls.AddRange(new Control[] { auf, ab });
            Controls.Add(order);
            // Stores hundredths of a percent, so 12.50 becomes 1250.
            schwelle.ValueChanged += (s, e) => Set(Settings, 4, (int)(schwelle.Value * 100));
            // Only the ascending button writes column 5 (1 ascending, 0 descending); checking
            // descending unchecks it, and its handler then writes 0.
            auf.CheckedChanged += (s, e) => Set(Settings, 5, (short)(auf.Checked ? 1 : 0));
        }

        protected override void Show(DataRow settings)
        {
            deckblatt.Checked = (short)settings[1] == 1;
            inhalt.Checked = (short)settings[2] == 1;
            kommentar.Checked = (short)settings[6] == 1;
            // Turns hundredths back into a percent and caps it at the box maximum: 1250 shows
            // 12.50, and 150000 would give 1500, so it shows 1000.
            schwelle.Value = Math.Min(schwelle.Maximum, (int)settings[4] / 100m);
            auf.Checked = (short)settings[5] == 1;
            ab.Checked = !auf.Checked;
        }
    }

    /// <summary>Urep wizard, page 6 (layout): company name and city on the cover, the file name the report is saved under.</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UrepPage6SmartPart")]
    public class UrepPage6SmartPart : UrepSettingsPart
    {
        private readonly TextBox firma = new TextBox { Name = "txtFirma", Left = 120, Top = 10, Width = 300 };
        private readonly TextBox ort = new TextBox { Name = "txtOrt", Left = 120, Top = 40, Width = 300 };
        private readonly TextBox datei = new TextBox { Name = "txtDateiname", Left = 120, Top = 70, Width = 300 };

        public UrepPage6SmartPart()
        {
            Name = "UrepPage6SmartPart";
            ParamsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UrepWizardPage6Params";
            Controls.Add(new Label { Text = "Unternehmen", Left = 10, Top = 12, Width = 100 });
            Controls.Add(new Label { Text = "Ort", Left = 10, Top = 42, Width = 100 });
            Controls.Add(new Label { Text = "Dateiname", Left = 10, Top = 72, Width = 100 });
            Controls.AddRange(new Control[] { firma, ort, datei });
            // Columns 9, 17 and 12 take the company, city and file name on every keystroke.
            firma.TextChanged += (s, e) => Set(Settings, 9, firma.Text);
            ort.TextChanged += (s, e) => Set(Settings, 17, ort.Text);
            datei.TextChanged += (s, e) => Set(Settings, 12, datei.Text);
        }

        protected override void Show(DataRow settings)
        {
            // A DBNull or any other non-string cell shows as empty text.
            firma.Text = settings[9] as string ?? string.Empty;
            ort.Text = settings[17] as string ?? string.Empty;
            datei.Text = settings[12] as string ?? string.Empty;
        }
    }

    /// <summary>Urep wizard, page 7 (template): the office's Word template the report starts from (none chosen: a blank document).</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UrepPage7SmartPart")]
    public class UrepPage7SmartPart : ReportPagePart
    {
        private const string ParamsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UrepWizardPage7Params";
        private readonly DocumentChoiceList templates = new DocumentChoiceList { Name = "lstVorlagen", Left = 10, Top = 10, Width = 400, Height = 160, Single = true };

        public UrepPage7SmartPart()
        {
            Name = "UrepPage7SmartPart";
            Controls.Add(templates);
        }

        protected override void Bind(UIWorkItem item)
        {
            // Same state shape as page 2: a DataTable under the key, otherwise null.
            templates.Bind(item.State[ParamsKey] as DataTable, 0);
        }
    }

    /// <summary>Urep wizard, page 8 (protocol): the choices the report will be made of.</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UrepPage8SmartPart")]
    public class UrepPage8SmartPart : ReportProtocolPart
    {
        /// <summary>
        /// Binding and display are left entirely to ReportProtocolPart, which receives the page's
        /// state key.
        /// </summary>
        public UrepPage8SmartPart()
            : base("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.UrepWizardPage8Params")
        {
            Name = "UrepPage8SmartPart";
        }
    }
}

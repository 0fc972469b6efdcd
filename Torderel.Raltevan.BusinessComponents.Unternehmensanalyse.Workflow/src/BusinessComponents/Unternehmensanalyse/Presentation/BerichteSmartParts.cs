/*
 * Seven pages of the reports wizard, each binding its controls to a DataTable and writing the
 * user's choices back into the first row of that table. Page 1 takes its table from the page-1
 * work item; the other pages take theirs from the work item's State under their own key. Pages
 * read the row in Bind, push edits through Set, then call Execute with an action name so the work
 * item can react. Page 2's main choice in column 0 (1 new, 2 existing) decides on page 3 whether
 * the update box shows. Every cast to int needs the cell to hold a boxed int; any other value,
 * DBNull included, throws.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;
using Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Workflow;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares
{
    // The reports wizard's pages on the data set of IWizardBerichteService (its summary tells the tables and columns).

    /// <summary>Reports wizard, page 1 (general): the client and whether periods are there to report on.</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichtePage1SmartPart")]
    public class BerichtePage1SmartPart : ReportPagePart
    {
        private readonly Label info = new Label { Name = "lblInfo", Dock = DockStyle.Fill };

        public BerichtePage1SmartPart()
        {
            Name = "BerichtePage1SmartPart";
            Controls.Add(info);
        }

        protected override void Bind(UIWorkItem item)
        {
            // Any other work item type, or a missing or empty table, returns early and leaves the
            // label text as it was.
            DataTable auswahl = (item as BerichtePage1WorkItem)?.DataTableVariables;
            if (auswahl == null || auswahl.Rows.Count == 0)
            {
                return;
            }

            // A non-empty string in column 5 ends the sentence with " für " and that value; null,
            // DBNull or a non-string gives a plain full stop. Any non-zero column 1 adds a second
            // line saying that no periods exist yet, so with column 1 = 0 the text stays one line.
            info.Text = "Der Assistent erstellt einen Bericht zur Unternehmensanalyse" + (string.IsNullOrEmpty(auswahl.Rows[0][5] as string) ? "." : " für " + auswahl.Rows[0][5] + ".")
                + ((int)auswahl.Rows[0][1] == 0 ? string.Empty : Environment.NewLine + "Es sind noch keine Zeiträume angelegt.");
        }
    }

    /// <summary>Reports wizard, page 2 (choice): a new report (without or from a template of the program, the office, the client) or an existing one.</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichtePage2SmartPart")]
    public class BerichtePage2SmartPart : ReportPagePart
    {
        private const string ParamsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichteWizardPage2Params";
        private readonly RadioButton neu = new RadioButton { Name = "rbNeu", Text = "Neuen Bericht erstellen", Left = 10, Top = 10, Width = 300 };
        private readonly RadioButton vorhanden = new RadioButton { Name = "rbVorhanden", Text = "Vorhandenen Bericht öffnen", Left = 10, Top = 150, Width = 300 };
        /// <summary>
        /// Holds the four template options; it is enabled only while "new report" is checked.
        /// </summary>
        private readonly Panel sub = new Panel { Left = 30, Top = 36, Width = 350, Height = 110 };
        private readonly RadioButton[] subs =
        {
            new RadioButton { Name = "rbOhneVorlage", Text = "ohne Vorlage", Left = 0, Top = 0, Width = 300 },
            new RadioButton { Name = "rbTorderelVorlage", Text = "aus einer Vorlage des Programms", Left = 0, Top = 26, Width = 300 },
            new RadioButton { Name = "rbKanzleiVorlage", Text = "aus einer Vorlage der Kanzlei", Left = 0, Top = 52, Width = 300 },
            new RadioButton { Name = "rbMandantVorlage", Text = "aus einer Vorlage des Mandanten", Left = 0, Top = 78, Width = 300 },
        };
        /// <summary>
        /// Table 2 of the page-2 data set; its first row keeps the main choice in column 0 and the
        /// template choice in column 8.
        /// </summary>
        private DataTable auswahl;

        public BerichtePage2SmartPart()
        {
            Name = "BerichtePage2SmartPart";
            sub.Controls.AddRange(subs);
            Controls.AddRange(new Control[] { neu, sub, vorhanden });
            // Both main buttons report their own change, so unchecking one still runs Main and
            // refreshes the panel. Only the one that became checked writes its value: 1 for new, 2
            // for existing.
            neu.CheckedChanged += (s, e) => Main(neu.Checked, 1);
            vorhanden.CheckedChanged += (s, e) => Main(vorhanden.Checked, 2);
            for (int i = 0; i < subs.Length; i++)
            {
                // Copy of the loop counter, because a lambda capturing i would see its final value
                // 4. The options map to 1 through 4 in column 8.
                int value = i + 1;
                RadioButton button = subs[i];
                button.CheckedChanged += (s, e) =>
                {
                    // Writes and executes only for the button that became checked, not while
                    // Filling is set, and not when column 8 already holds the value, so the action
                    // runs once per real change.
                    if (button.Checked && !Filling && !Holds(8, value))
                    {
                        Set(auswahl, 8, value);
                        Execute("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichteAuswSubRadioChanged");
                    }
                };
            }
        }

        private void Main(bool chosen, int value)
        {
            // Refreshed on every change, whether the button was checked or unchecked.
            sub.Enabled = neu.Checked;
            if (chosen && !Filling && !Holds(0, value))
            {
                Set(auswahl, 0, value);
                Execute("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichteAuswMainRadioChanged");
            }
        }

        /// <summary>True when the choice's column holds the value already (a radio button checked again on getting the focus).</summary>
        private bool Holds(int column, int value)
        {
            // With no table or no row it returns false, so the caller goes on to write the value.
            return auswahl != null && auswahl.Rows.Count > 0 && (int)auswahl.Rows[0][column] == value;
        }

        protected override void Bind(UIWorkItem item)
        {
            DataSet data = item.State[ParamsKey] as DataSet;
            // Fewer than three tables, or no row, leave auswahl null and the controls as they
            // were.
            auswahl = data != null && data.Tables.Count > 2 ? data.Tables[2] : null;
            if (auswahl == null || auswahl.Rows.Count == 0)
            {
                return;
            }

            // Any value but 2 counts as a new report, so 0 or 1 both check "new". Because auswahl
            // already points at the new table, the CheckedChanged this raises reaches Main, where
            // Holds skips Execute when column 0 already matches the button.
            neu.Checked = (int)auswahl.Rows[0][0] != 2;
            vorhanden.Checked = !neu.Checked;
            // Column 8 from 1 to 4 checks the matching option; for example 3 checks subs[2], the
            // office template. Any other value, such as 0, leaves all four unchecked.
            int choice = (int)auswahl.Rows[0][8];
            for (int i = 0; i < subs.Length; i++)
            {
                subs[i].Checked = choice == i + 1;
            }
            sub.Enabled = neu.Checked;
        }
    }

    /// <summary>Reports wizard, page 3: the template or existing report to take (exactly one), deleting documents, the update after fetching data.</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichtePage3SmartPart")]
    public class BerichtePage3SmartPart : ReportPagePart
    {
        private const string ParamsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichteWizardPage3Params";
        private const string SecondKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichteWizardPage3ParamsSecond";
        private readonly DocumentChoiceList documents = new DocumentChoiceList { Name = "lstDokumente", Left = 10, Top = 10, Width = 400, Height = 160, Single = true };
        private readonly CheckBox update = new CheckBox { Name = "chkAktualisieren", Text = "Bericht nach dem Datenholen aktualisieren", Left = 10, Top = 178, Width = 300 };
        private readonly Button delete = new Button { Name = "btnLoeschen", Text = "Löschen", Left = 320, Top = 176, Width = 90 };
        private DataTable auswahl;

        public BerichtePage3SmartPart()
        {
            Name = "BerichtePage3SmartPart";
            Controls.AddRange(new Control[] { documents, update, delete });
            update.CheckedChanged += (s, e) =>
            {
                // Column 9 holds 1 for checked and 0 for unchecked; the action runs on every
                // change of the box, including a change made by Bind.
                Set(auswahl, 9, update.Checked ? 1 : 0);
                Execute("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichteUpdateTreeCheckBoxChanged");
            };
            delete.Click += (s, e) =>
            {
                Execute("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.BerichteDeleteTheDocs");
                // Binds the list again to the table it already shows, so it is drawn from that
                // table after the delete action.
                documents.Bind(documents.Table, 0);
            };
        }

        protected override void Bind(UIWorkItem item)
        {
            documents.Bind(item.State[ParamsKey] as DataTable, 0);
            // Taken from a second State key, separate from the list's table.
            auswahl = item.State[SecondKey] as DataTable;
            // Column 0 = 2 is page 2's "existing report" choice. Only then is the box shown and
            // taken from column 9 (1 checked); for a new report it is hidden and unchecked.
            bool existing = auswahl != null && auswahl.Rows.Count > 0 && (int)auswahl.Rows[0][0] == 2;
            update.Visible = existing;
            update.Checked = existing && (int)auswahl.Rows[0][9] == 1;
        }
    }

    /// <summary>Reports wizard, page 4 (report options): whether the report is updated after fetching data.</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichtePage4SmartPart")]
    public class BerichtePage4SmartPart : ReportPagePart
    {
        private const string ParamsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichteWizardPage4Params";
        private readonly CheckBox update = new CheckBox { Name = "chkAktualisieren", Text = "Bericht nach dem Datenholen aktualisieren", Left = 10, Top = 10, Width = 300 };
        private DataTable auswahl;

        public BerichtePage4SmartPart()
        {
            Name = "BerichtePage4SmartPart";
            Controls.Add(update);
            update.CheckedChanged += (s, e) =>
            {
                Set(auswahl, 9, update.Checked ? 1 : 0);
                Execute("PHA_TestCheckBerichteAktualisieren");
            };
        }

        protected override void Bind(UIWorkItem item)
        {
            DataSet data = item.State[ParamsKey] as DataSet;
            auswahl = data != null && data.Tables.Count > 2 ? data.Tables[2] : null;
            // Unchecked when there are fewer than three tables or no row; otherwise checked only
            // for column 9 = 1.
            update.Checked = auswahl != null && auswahl.Rows.Count > 0 && (int)auswahl.Rows[0][9] == 1;
        }
    }

    /// <summary>Reports wizard, page 5 (periods): the first and last period of the report, its name; fetching the periods anew.</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichtePage5SmartPart")]
    public class BerichtePage5SmartPart : ReportPagePart
    {
        private const string ParamsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichteWizardPage5Params";
        private readonly ComboBox von = new ComboBox { Name = "cmbVon", Left = 120, Top = 10, Width = 300, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox bis = new ComboBox { Name = "cmbBis", Left = 120, Top = 40, Width = 300, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox name = new TextBox { Name = "txtBerichtsname", Left = 120, Top = 70, Width = 300 };
        private readonly Button fetch = new Button { Name = "btnDatenHolen", Text = "Zeiträume neu lesen", Left = 120, Top = 100, Width = 160 };
        private DataTable auswahl;

        public BerichtePage5SmartPart()
        {
            Name = "BerichtePage5SmartPart";
            Controls.Add(new Label { Text = "Zeitraum von", Left = 10, Top = 12, Width = 100 });
            Controls.Add(new Label { Text = "Zeitraum bis", Left = 10, Top = 42, Width = 100 });
            Controls.Add(new Label { Text = "Berichtsname", Left = 10, Top = 72, Width = 100 });
            Controls.AddRange(new Control[] { von, bis, name, fetch });
            // Combo indexes go straight into columns 2 and 3, and the name into column 4 on every
            // keystroke; these handlers also fire while Bind fills the controls.
            von.SelectedIndexChanged += (s, e) => Set(auswahl, 2, von.SelectedIndex);
            bis.SelectedIndexChanged += (s, e) => Set(auswahl, 3, bis.SelectedIndex);
            name.TextChanged += (s, e) => Set(auswahl, 4, name.Text);
            fetch.Click += (s, e) =>
            {
                Execute("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.UpdateDatenholenBerichte");
                // Assigning the same work item again runs the WorkItem property setter once more
                // after the action.
                WorkItem = WorkItem;
            };
        }

        protected override void Bind(UIWorkItem item)
        {
            DataSet data = item.State[ParamsKey] as DataSet;
            // Without a third table holding a row, the page keeps its previous contents and its
            // previous auswahl.
            if (data == null || data.Tables.Count < 3 || data.Tables[2].Rows.Count == 0)
            {
                return;
            }

            // Assigned before the combos are filled, so the index writes raised below go into this
            // table.
            auswahl = data.Tables[2];
            object[] periods = PeriodTexts(data.Tables[1]);
            von.Items.Clear();
            bis.Items.Clear();
            von.Items.AddRange(periods);
            bis.Items.AddRange(periods);
            DataRow row = auswahl.Rows[0];
            // A stored index beyond the list is clamped to the last period: with 5 periods a
            // stored 7 becomes 4. With no periods the result is -1, which clears the selection.
            von.SelectedIndex = Math.Min((int)row[2], periods.Length - 1);
            bis.SelectedIndex = Math.Min((int)row[3], periods.Length - 1);
            // A null or non-string column 4 shows an empty name.
            name.Text = row[4] as string ?? string.Empty;
        }
    }

    /// <summary>Reports wizard, page 6 (new report without template): the chapters the report holds.</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichtePage6SmartPart")]
    public class BerichtePage6SmartPart : ReportPagePart
    {
        private const string ParamsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichteWizardPage6Params";
        private readonly DocumentChoiceList chapters = new DocumentChoiceList { Name = "lstKapitel", Left = 10, Top = 10, Width = 400, Height = 160 };

        public BerichtePage6SmartPart()
        {
            Name = "BerichtePage6SmartPart";
            Controls.Add(chapters);
        }

        protected override void Bind(UIWorkItem item)
        {
            DataSet data = item.State[ParamsKey] as DataSet;
            // The chapter list reads table 6; with fewer than seven tables it is bound to null.
            chapters.Bind(data != null && data.Tables.Count > 6 ? data.Tables[6] : null, 0);
        }
    }

    /// <summary>Reports wizard, page 7 (protocol): what the report will be made of.</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichtePage7SmartPart")]
    public class BerichtePage7SmartPart : ReportProtocolPart
    {
        /// <summary>
        /// The protocol base class receives page 7's State key.
        /// </summary>
        public BerichtePage7SmartPart()
            : base("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.BerichteWizardPage7Params")
        {
            Name = "BerichtePage7SmartPart";
        }
    }
}

/*
 * Wizard pages for building a rating report, each a WinForms user control that reads its data from
 * the page WorkItem's State and writes the user's edits straight back into the DataRow or
 * DataTable it finds there. The shared base class binds a page as soon as the WorkItem is
 * injected, refreshes it through Shown whenever it becomes visible, and runs named actions through
 * the IActionManager, optionally with an action parameter. Control handlers write through Set,
 * which does nothing while Entries is null, so pages clear Entries while they fill their controls
 * to keep loading from writing back or firing actions. Because all pages work on State objects, a
 * page that refreshes in Shown sees what earlier pages or actions changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Torderel.Framework.ActionModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares
{
    /// <summary>A page of the rating report wizard: takes its data from the page WorkItem's State (key RatRepWizardPage{n}Params).</summary>
    public abstract class RatRepPageSmartPart : UserControl
    {
        /// <summary>
        /// Put in front of every action name in Execute and of the State keys, e.g. the action
        /// "RatRepDeleteTheDocs" is looked up as Prefix + "RatRepDeleteTheDocs".
        /// </summary>
        protected const string Prefix = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.";
        private UIWorkItem workItem;

        /// <summary>
        /// page is the wizard page number and builds both the control name and the State key, so
        /// page 3 reads State[Prefix + "InternalShares.RatRepWizardPage3Params"].
        /// </summary>
        protected RatRepPageSmartPart(int page)
        {
            Name = "RatRepPage" + page + "SmartPart";
            ParamsKey = Prefix + "InternalShares.RatRepWizardPage" + page + "Params";
            // Shown runs each time the control turns visible, never when it is hidden, so a page
            // refreshes on every visit.
            VisibleChanged += (s, e) => { if (Visible) Shown(); };
        }

        protected string ParamsKey { get; }

        /// <summary>
        /// With ReturnNull a missing WorkItem arrives as null; the setter then skips Bind and the
        /// page stays empty.
        /// </summary>
        [Dependency(NotPresentBehavior = NotPresentBehavior.ReturnNull)]
        public UIWorkItem WorkItem
        {
            get { return workItem; }
            set
            {
                workItem = value;
                // Binding happens inside the setter, so a page gets its data exactly when the
                // WorkItem is assigned, and assigning it again binds again.
                if (value != null)
                {
                    // The State value is handed over untyped; each page casts it to the DataTable,
                    // DataSet or string list it expects, and a value of another type binds as
                    // null.
                    Bind(value.State[ParamsKey]);
                }
            }
        }

        /// <summary>The row of entries (table 2 of the wizard's data set).</summary>
        protected DataRow Entries { get; set; }

        protected abstract void Bind(object parameters);

        /// <summary>Called when the page comes into view: shows what earlier pages changed.</summary>
        protected virtual void Shown()
        {
        }

        /// <summary>
        /// action is the name after Prefix; a non-null source is registered as a parameter under
        /// the same full name only for the length of the call. Without a WorkItem or action manager
        /// nothing runs, and an unknown action runs nothing but still has its parameter removed.
        /// </summary>
        protected void Execute(string action, object source = null)
        {
            IActionManager actions = WorkItem?.Services.Get<IActionManager>();
            if (actions == null)
            {
                return;
            }

            ActionParameter parameter = source == null ? null : actions.AddNewActionParameter(Prefix + action, source, null, null);
            try
            {
                actions.GetAction(Prefix + action)?.Execute();
            }
            finally
            {
                // Removing the parameter in finally keeps it from staying registered when the
                // action throws.
                if (parameter != null)
                {
                    actions.RemoveActionParameter(parameter);
                }
            }
        }

        /// <summary>
        /// Writes nothing while Entries is null, which the pages use to keep their own loading from
        /// writing into the row.
        /// </summary>
        protected void Set(string column, object value)
        {
            if (Entries != null)
            {
                Entries[column] = value;
            }
        }

        /// <summary>
        /// Gives null both for a null table and for one without rows, so callers need a single null
        /// check.
        /// </summary>
        protected static DataRow FirstRow(DataTable table)
        {
            return table != null && table.Rows.Count > 0 ? table.Rows[0] : null;
        }

        /// <summary>
        /// Places a label at x 10 and the box at x 150 on the row at top; the label sits 2 pixels
        /// lower to line up with the box text. Every text change, also one made by code, is written
        /// into column.
        /// </summary>
        protected TextBox AddText(string name, string label, int top, string column, int width = 200)
        {
            Controls.Add(new Label { Text = label, Left = 10, Top = top + 2, Width = 130 });
            var box = new TextBox { Name = name, Left = 150, Top = top, Width = width };
            box.TextChanged += (s, e) => Set(column, box.Text);
            Controls.Add(box);
            return box;
        }

        /// <summary>
        /// A checked box writes the int 1 and an unchecked one 0 before the optional action runs,
        /// so the action already sees the new value. Setting Checked from code fires this handler
        /// too whenever the state changes.
        /// </summary>
        protected CheckBox AddCheck(string name, string text, int top, string column, string action = null)
        {
            var box = new CheckBox { Name = name, Text = text, Left = 10, Top = top, Width = 400 };
            box.CheckedChanged += (s, e) =>
            {
                Set(column, box.Checked ? 1 : 0);
                if (action != null)
                {
                    Execute(action);
                }
            };
            Controls.Add(box);
            return box;
        }
    }

    /// <summary>Page 1: a new report or a stored one ([14] 1/2); [12] the check code (1: no stored report to choose).</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepPage1SmartPart")]
    public class RatRepPage1SmartPart : RatRepPageSmartPart
    {
        private readonly RadioButton neu = new RadioButton { Name = "rbNeu", Text = "Neuen Ratingreport erstellen", Left = 10, Top = 10, Width = 400 };
        private readonly RadioButton vorhanden = new RadioButton { Name = "rbVorhanden", Text = "Vorhandenen Ratingreport neu erstellen", Left = 10, Top = 40, Width = 400 };

        public RatRepPage1SmartPart() : base(1)
        {
            Controls.AddRange(new Control[] { neu, vorhanden });
            // Only neu is hooked: both radios share one container, so any switch between them
            // changes neu and reaches Choose.
            neu.CheckedChanged += (s, e) => Choose();
        }

        protected override void Bind(object parameters)
        {
            // Entries stays null while the radios are set, so the CheckedChanged raised here finds
            // no row in Choose and neither writes nor runs the action.
            Entries = null;
            DataRow entries = FirstRow(parameters as DataTable);
            if (entries != null)
            {
                // The cast needs Auswahl to hold an int; 1 checks neu, any other value checks
                // vorhanden.
                neu.Checked = (int)entries["Auswahl"] == 1;
                vorhanden.Checked = !neu.Checked;
            }
            Entries = entries;
        }

        /// <summary>
        /// Searches the parent's child UIWorkItems for the first whose State holds a DataTable
        /// under the page 2 key and returns its row count, or 0 when none does.
        /// </summary>
        private int Reports()
        {
            return (WorkItem.Parent.WorkItems.FindByType<UIWorkItem>().Select(item => item.State[Prefix + "InternalShares.RatRepWizardPage2Params"]).OfType<DataTable>().FirstOrDefault()?.Rows.Count) ?? 0;
        }

        private void Choose()
        {
            if (Entries == null)
            {
                return;
            }

            // Auswahl is 1 for a new report and 2 for a stored one.
            Set("Auswahl", neu.Checked ? 1 : 2);
            // Pruefcode is 1 only for a stored report while no rows are found: stored with 0 rows
            // gives 1, stored with 3 rows gives 0, new always gives 0.
            Set("Pruefcode", neu.Checked || Reports() > 0 ? 0 : 1);
            // The action runs after both values are written, so it reads the current choice.
            Execute("RatingreportAuswRadioChanged");
        }
    }

    /// <summary>Page 2: the stored reports to create anew (table 0, one to be marked in Col_Selected); deleting the marked ones.</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepPage2SmartPart")]
    public class RatRepPage2SmartPart : RatRepPageSmartPart
    {
        /// <summary>
        /// With AllowUserToAddRows off the grid shows only the table's rows and no extra row for
        /// new entries.
        /// </summary>
        private readonly DataGridView grid = new DataGridView { Name = "gridBerichte", Left = 10, Top = 10, Width = 480, Height = 200, AllowUserToAddRows = false };

        public RatRepPage2SmartPart() : base(2)
        {
            var delete = new Button { Name = "btnLoeschen", Text = "Löschen", Left = 10, Top = 220 };
            // Runs the delete action without a parameter; the marks it works on are those the grid
            // wrote into the bound table.
            delete.Click += (s, e) => Execute("RatRepDeleteTheDocs");
            Controls.AddRange(new Control[] { grid, delete });
        }

        protected override void Bind(object parameters)
        {
            // The grid edits the table in place, so a mark set here is already in State when an
            // action reads it.
            grid.DataSource = parameters as DataTable;
        }
    }

    /// <summary>Page 3: the balance sheets of the case (table 1), the balance sheet form ([16]) and the last year to take ([17]).</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepPage3SmartPart")]
    public class RatRepPage3SmartPart : RatRepPageSmartPart
    {
        private readonly ListBox sheets = new ListBox { Name = "lstBilanzen", Left = 10, Top = 70, Width = 400, Height = 150 };
        /// <summary>
        /// form accepts -1 to 99 and lastYear -1 to 4; Shown clamps stored values into these
        /// ranges.
        /// </summary>
        private readonly NumericUpDown form = new NumericUpDown { Name = "numBilanzform", Left = 150, Top = 10, Width = 60, Minimum = -1, Maximum = 99 };
        private readonly NumericUpDown lastYear = new NumericUpDown { Name = "numLetzterIndex", Left = 150, Top = 38, Width = 60, Minimum = -1, Maximum = 4 };
        /// <summary>
        /// Kept so that Shown can read table 1 again on every visit.
        /// </summary>
        private DataSet data;

        public RatRepPage3SmartPart() : base(3)
        {
            Controls.Add(new Label { Text = "Bilanzform", Left = 10, Top = 12, Width = 130 });
            Controls.Add(new Label { Text = "Letztes Jahr (Index)", Left = 10, Top = 40, Width = 130 });
            form.ValueChanged += (s, e) => Set("SizeId", (int)form.Value);
            lastYear.ValueChanged += (s, e) => Set("LetzterIndex", (int)lastYear.Value);
            Controls.AddRange(new Control[] { form, lastYear, sheets });
        }

        protected override void Bind(object parameters)
        {
            data = parameters as DataSet;
            // Entries is row 0 of table 2; fewer than three tables or an empty table 2 leave it
            // null, and Shown then does nothing.
            Entries = data?.Tables.Count > 2 ? FirstRow(data.Tables[2]) : null;
            Shown();
        }

        protected override void Shown()
        {
            if (Entries == null)
            {
                return;
            }

            // Clamped because NumericUpDown throws on a Value outside Minimum to Maximum; e.g. a
            // LetzterIndex of 7 shows as 4. Setting Value fires ValueChanged, which writes the
            // clamped number back into Entries.
            form.Value = Math.Max(form.Minimum, Math.Min(form.Maximum, (int)Entries["SizeId"]));
            lastYear.Value = Math.Max(lastYear.Minimum, Math.Min(lastYear.Maximum, (int)Entries["LetzterIndex"]));
            // Rebuilt from table 1 on every visit, as earlier pages may have changed the balance
            // sheets.
            sheets.Items.Clear();
            foreach (DataRow sheet in data.Tables[1].Rows)
            {
                sheets.Items.Add(sheet["Bilanzart"] + "  " + sheet["DateFrom"] + " - " + sheet["DateTo"] + "  (" + sheet["Status"] + ")");
            }
        }
    }

    /// <summary>Page 4: postcode [1], company [5], branch [10], branch comparison [18], the bank (table 3, from the bank list), the years' employees (table 4).</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepPage4SmartPart")]
    public class RatRepPage4SmartPart : RatRepPageSmartPart
    {
        private readonly TextBox plz;
        private readonly TextBox firma;
        private readonly TextBox branche;
        private readonly CheckBox vergleich;
        /// <summary>
        /// DropDownList allows only list entries; item i shows banks[i] after its first ';', so
        /// indexes in the combo box and in banks match.
        /// </summary>
        private readonly ComboBox bank = new ComboBox { Name = "cmbBank", Left = 150, Top = 94, Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly DataGridView years = new DataGridView { Name = "gridMitarbeiter", Left = 10, Top = 150, Width = 560, Height = 150, AllowUserToAddRows = false };
        private DataSet data;
        /// <summary>
        /// Entries of the form key;text, where the key before the first ';' is stored in table 3.
        /// </summary>
        private List<string> banks;

        public RatRepPage4SmartPart() : base(4)
        {
            plz = AddText("txtPlz", "PLZ", 10, "Plz", 80);
            firma = AddText("txtFirma", "Firma", 38, "Firma");
            branche = AddText("txtBranche", "Branche (WZ)", 66, "Branche", 80);
            Controls.Add(new Label { Text = "Bank", Left = 10, Top = 96, Width = 130 });
            vergleich = AddCheck("chkBranchenvergleich", "Mit Branchenvergleich", 122, "Branchenvergleich", "RatingreportBrancheCheckChanged");
            bank.SelectedIndexChanged += (s, e) =>
            {
                // The key must parse as a short; SelectedIndex -1, as after Items.Clear, or a key
                // that does not parse writes nothing. The number goes into row 0, column 0 of
                // table 3.
                if (data != null && bank.SelectedIndex >= 0 && short.TryParse(banks[bank.SelectedIndex].Split(';')[0], out short index))
                {
                    data.Tables[3].Rows[0][0] = index;
                }
            };
            Controls.AddRange(new Control[] { bank, years });
        }

        protected override void Bind(object parameters)
        {
            data = parameters as DataSet;
            // The bank list has its own State key; without one an empty list is used, so the loops
            // below still run.
            banks = WorkItem?.State[Prefix + "InternalShares.RatRepWizardPage4BankList"] as List<string> ?? new List<string>();
            bank.Items.Clear();
            foreach (string entry in banks)
            {
                // IndexOf gives -1 for an entry without ';', and the whole entry is shown.
                bank.Items.Add(entry.Substring(entry.IndexOf(';') + 1));
            }
            // More than four tables are required because tables 3 and 4 are read below; the
            // entries themselves are row 0 of table 2.
            Entries = data?.Tables.Count > 4 ? FirstRow(data.Tables[2]) : null;
            if (Entries == null)
            {
                return;
            }

            // Entries is already set, so these assignments fire their handlers and write the shown
            // text back, and setting vergleich runs RatingreportBrancheCheckChanged whenever its
            // state changes.
            plz.Text = Entries["Plz"] as string;
            firma.Text = Entries["Firma"] as string;
            branche.Text = Entries["Branche"] as string;
            vergleich.Checked = (int)Entries["Branchenvergleich"] == 1;
            // The stored bank number is compared as invariant text with each key; with no match
            // FindIndex gives -1 and no bank is selected.
            bank.SelectedIndex = banks.FindIndex(entry => entry.Split(';')[0] == Convert.ToString(data.Tables[3].Rows[0][0], System.Globalization.CultureInfo.InvariantCulture));
            years.DataSource = data.Tables[4];
        }
    }

    /// <summary>Page 5: branch information; whether the data preview is wanted ([19], enables page 6).</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepPage5SmartPart")]
    public class RatRepPage5SmartPart : RatRepPageSmartPart
    {
        private readonly CheckBox preview;

        public RatRepPage5SmartPart() : base(5)
        {
            // The action runs on every toggle, and also in Bind when the stored value changes the
            // box.
            preview = AddCheck("chkDatenvorschau", "Sendedaten vor dem Versand ansehen", 10, "Datenvorschau", "RatingreportSendedatenCheckChanged");
        }

        protected override void Bind(object parameters)
        {
            Entries = FirstRow(parameters as DataTable);
            if (Entries != null)
            {
                // Entries is set first, so the handler writes the value back and runs the action
                // if the box changes.
                preview.Checked = (int)Entries["Datenvorschau"] == 1;
            }
        }
    }

    /// <summary>Page 6: the data preview ([22]).</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepPage6SmartPart")]
    public class RatRepPage6SmartPart : RatRepPageSmartPart
    {
        private readonly TextBox text = new TextBox { Name = "txtVorschau", Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };

        public RatRepPage6SmartPart() : base(6)
        {
            Controls.Add(text);
        }

        protected override void Bind(object parameters)
        {
            Entries = FirstRow(parameters as DataTable);
            Shown();
        }

        protected override void Shown()
        {
            // Refreshed on every visit, as the preview may be filled after the page was bound; no
            // row or a non-string value shows as empty text.
            text.Text = Entries?["Vorschau"] as string ?? string.Empty;
        }
    }

    /// <summary>Page 7: the contract with the data centre must be accepted ([20]) before the data is sent.</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepPage7SmartPart")]
    public class RatRepPage7SmartPart : RatRepPageSmartPart
    {
        private readonly CheckBox accepted;

        public RatRepPage7SmartPart() : base(7)
        {
            Controls.Add(new Label { Text = "Die Daten werden nach dem Weiter an das Rechenzentrum übermittelt.", Left = 10, Top = 10, Width = 500 });
            // No action is passed, so toggling only writes 1 or 0.
            accepted = AddCheck("chkVertrag", "Ich stimme der Übermittlung an das Rechenzentrum zu", 40, "Vertrag");
        }

        protected override void Bind(object parameters)
        {
            Entries = FirstRow(parameters as DataTable);
            if (Entries != null)
            {
                // Any positive value counts as accepted; the handler then writes 1, so a stored 2
                // becomes 1.
                accepted.Checked = (int)Entries["Vertrag"] > 0;
            }
        }
    }

    /// <summary>Page 8: the company's self-assessment (free text, [28]).</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepPage8SmartPart")]
    public class RatRepPage8SmartPart : RatRepPageSmartPart
    {
        private readonly TextBox text = new TextBox { Name = "txtSelbstbild", Left = 10, Top = 10, Width = 500, Height = 200, Multiline = true };

        public RatRepPage8SmartPart() : base(8)
        {
            text.TextChanged += (s, e) => Set("Selbstbild", text.Text);
            Controls.Add(text);
        }

        protected override void Bind(object parameters)
        {
            var data = parameters as DataSet;
            // Entries is null while the text is set, so the TextChanged handler does not write the
            // loaded text back.
            Entries = null;
            DataRow entries = data?.Tables.Count > 2 ? FirstRow(data.Tables[2]) : null;
            // Without a row, or with a non-string value, the box shows empty text.
            text.Text = entries?["Selbstbild"] as string ?? string.Empty;
            Entries = entries;
        }
    }

    /// <summary>Page 9: the report's name ([13]).</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepPage9SmartPart")]
    public class RatRepPage9SmartPart : RatRepPageSmartPart
    {
        private readonly TextBox name;

        public RatRepPage9SmartPart() : base(9)
        {
            name = AddText("txtBerichtsname", "Name des Berichts", 10, "Berichtsname", 300);
        }

        protected override void Bind(object parameters)
        {
            Entries = FirstRow(parameters as DataTable);
            Shown();
        }

        protected override void Shown()
        {
            // The text is assigned only when it differs, so an unchanged name is not written again
            // through TextChanged, while a name changed elsewhere appears on the next visit.
            if (Entries != null && name.Text != Entries["Berichtsname"] as string)
            {
                name.Text = Entries["Berichtsname"] as string;
            }
        }
    }

    /// <summary>Page 10: the protocol of the entries.</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.RatRepPage10SmartPart")]
    public class RatRepPage10SmartPart : RatRepPageSmartPart
    {
        private readonly ListBox protocol = new ListBox { Name = "lstProtokoll", Dock = DockStyle.Fill };
        private IList<string> lines;

        public RatRepPage10SmartPart() : base(10)
        {
            Controls.Add(protocol);
        }

        protected override void Bind(object parameters)
        {
            // A State value that is not a string list leaves lines null, and an empty list is
            // shown.
            lines = parameters as IList<string>;
            Shown();
        }

        protected override void Shown()
        {
            protocol.Items.Clear();
            // Rebuilt on every visit, so lines added to the same list since binding are shown.
            foreach (string line in lines ?? new List<string>())
            {
                // Null lines become empty items, so every line keeps its place in the list.
                protocol.Items.Add(line ?? string.Empty);
            }
        }
    }
}

/*
 * Three pages of the SimTool wizard, each a WizardPagePart bound from a UIWorkItem's State. Page 1
 * writes the chosen kind of simulation and its check code into the first row of its table and runs
 * the change action. Page 2 shows the stored simulations in a DocumentChoiceList and binds again
 * whenever it becomes visible. Page 3 edits period, earlier years and file name in the first row
 * of table 2. Pages 1 and 3 take hold of their table only after filling their controls, so the
 * handlers raised while binding do not reach the row.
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
    /// SimTool wizard, page 1 (choice): a new simulation, a stored one, or a comparison with a stored one (table 2 [0]);
    /// [1] the check code of the choice: 1 a stored simulation or 2 a comparison chosen while none is stored.
    /// </summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.SimToolPage1SmartPart")]
    public class SimToolPage1SmartPart : WizardPagePart
    {
        private const string ParamsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.SimToolWizardPage1Params";
        private const string ChangedAction = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.SimToolAuswRadioChanged";
        /// <summary>
        /// Index i stands for choice i + 1: 1 new, 2 stored, 3 comparison.
        /// </summary>
        private readonly RadioButton[] choices =
        {
            new RadioButton { Name = "rbNeueSimulation", Text = "Neue Simulation", Left = 10, Top = 10, Width = 300 },
            new RadioButton { Name = "rbGespeicherteSimulation", Text = "Gespeicherte Simulation öffnen", Left = 10, Top = 36, Width = 300 },
            new RadioButton { Name = "rbVergleich", Text = "Vergleich mit einer gespeicherten Simulation", Left = 10, Top = 62, Width = 300 },
        };
        private DataTable variables;

        public SimToolPage1SmartPart()
        {
            Name = "SimToolPage1SmartPart";
            for (int i = 0; i < choices.Length; i++)
            {
                // A fresh local per pass gives each handler its own number; capturing i itself
                // would hand every handler the final value 3 and so the choice 4.
                int choice = i + 1;
                choices[i].CheckedChanged += (s, e) =>
                {
                    // The radio losing its check fires CheckedChanged as well; only the newly
                    // checked one calls Choose.
                    if (((RadioButton)s).Checked)
                    {
                        Choose(choice);
                    }
                };
                Controls.Add(choices[i]);
            }
        }

        protected override void Bind(UIWorkItem item)
        {
            DataTable table = item?.State[ParamsKey] as DataTable;
            if (table == null || table.Rows.Count == 0)
            {
                return;
            }

            // The cast needs an int in column 0; a value outside 1 to 3 checks no radio.
            int choice = (int)table.Rows[0][0];
            if (choice >= 1 && choice <= choices.Length)
            {
                choices[choice - 1].Checked = true;
            }
            // Assigned after the radio is set, so on first binding Choose finds no table and
            // neither writes nor runs the action.
            variables = table;
        }

        private void Choose(int choice)
        {
            if (variables == null || variables.Rows.Count == 0)
            {
                return;
            }

            DataRow row = variables.Rows[0];
            row[0] = choice;
            // Column 2 is compared with 0: choosing 3 with column 2 at 0 gives 2, choosing 2 gives
            // 1, and choice 1 or a non-zero column 2 gives 0.
            row[1] = choice != 1 && (int)row[2] == 0 ? choice - 1 : 0;
            // A missing WorkItem, action manager or action skips the action; the row values stay
            // written.
            WorkItem?.Services.Get<IActionManager>()?.GetAction(ChangedAction)?.Execute();
        }
    }

    /// <summary>SimTool wizard, page 2 (stored simulations): the simulation to open or compare with (Col_Selected of the table handed over).</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.SimToolPage2SmartPart")]
    public class SimToolPage2SmartPart : WizardPagePart
    {
        private const string ParamsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.SimToolWizardPage2Params";
        private readonly DocumentChoiceList files = new DocumentChoiceList { Name = "clbSimulationen", Dock = DockStyle.Fill };

        public SimToolPage2SmartPart()
        {
            Name = "SimToolPage2SmartPart";
            Controls.Add(files);
            // the wizard hands over the stored simulations or those to compare with when the page is reached
            VisibleChanged += (s, e) =>
            {
                if (Visible)
                {
                    // Binding again on each visit picks up the table the State holds at that
                    // moment.
                    files.Bind(WorkItem?.State[ParamsKey] as DataTable, 1);
                }
            };
        }

        protected override void Bind(UIWorkItem item)
        {
            // [1] the file name
            files.Bind(item?.State[ParamsKey] as DataTable, 1);
        }
    }

    /// <summary>SimTool wizard, page 3 (years): the period (table 2 [3], a row of table 1), the years before it [4] and the new simulation's name [6].</summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.SimToolPage3SmartPart")]
    public class SimToolPage3SmartPart : WizardPagePart
    {
        private const string ParamsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.SimToolWizardPage3Params";
        private readonly ComboBox period = new ComboBox { Name = "cmbZeitraum", Left = 140, Top = 10, Width = 300, DropDownStyle = ComboBoxStyle.DropDownList };
        /// <summary>
        /// Earlier years are limited to 0 through 9.
        /// </summary>
        private readonly NumericUpDown yearsBefore = new NumericUpDown { Name = "numVorjahre", Left = 140, Top = 40, Width = 60, Minimum = 0, Maximum = 9 };
        private readonly TextBox fileName = new TextBox { Name = "txtDateiname", Left = 140, Top = 70, Width = 300 };
        private DataSet data;

        public SimToolPage3SmartPart()
        {
            Name = "SimToolPage3SmartPart";
            Controls.Add(new Label { Text = "Zeitraum", Left = 10, Top = 12, Width = 120 });
            Controls.Add(new Label { Text = "Vorjahre", Left = 10, Top = 42, Width = 120 });
            Controls.Add(new Label { Text = "Dateiname", Left = 10, Top = 72, Width = 120 });
            // The selected index itself is stored, so it counts positions in table 1; with no
            // selection -1 is written.
            period.SelectedIndexChanged += (s, e) => Set(3, period.SelectedIndex);
            yearsBefore.ValueChanged += (s, e) => Set(4, (int)yearsBefore.Value);
            fileName.TextChanged += (s, e) => Set(6, fileName.Text);
            Controls.AddRange(new Control[] { period, yearsBefore, fileName });
        }

        protected override void Bind(UIWorkItem item)
        {
            DataSet values = item?.State[ParamsKey] as DataSet;
            // Cleared first, so the handlers raised while the controls are filled pass a null
            // table to SetFirstRow; after an early return it stays null.
            data = null;
            if (values == null || values.Tables.Count < 3 || values.Tables[2].Rows.Count == 0)
            {
                return;
            }

            DataRow row = values.Tables[2].Rows[0];
            // row[3] is the chosen position in table 1 and row[4] the number of earlier years; p
            // => p[0] picks column 0 of each period row.
            ShowPeriods(period, values.Tables[1], p => p[0], (int)row[3], yearsBefore, (int)row[4]);
            // A non-string value such as DBNull shows as empty text.
            fileName.Text = row[6] as string ?? string.Empty;
            data = values;
        }

        /// <summary>
        /// column indexes the first row of table 2: 3 period, 4 earlier years, 6 file name.
        /// </summary>
        private void Set(int column, object value) => SetFirstRow(data?.Tables[2], column, value);
    }
}

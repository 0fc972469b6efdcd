/*
 * Loads the first row of the new-case start data table from the work item's State into four
 * controls when the control loads. On OK it writes the edited values back into that same row and
 * then runs the OK action, so the row already holds the edits when the action runs. Cancel only
 * closes the hosting form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Torderel.Framework.ActionModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares
{
    /// <summary>
    /// The "new case" dialog: balance year, client (Mandant) number and name, whether the notes
    /// are put out. OK writes the values into the start data (State "...FallNeuInits") and hands
    /// them to the work item's action "...FallNeuDlgOnOk".
    /// </summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.FallNeuDlgSmartPart")]
    public class FallNeuDlgSmartPart : UserControl
    {
        private const string InitsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.FallNeuInits";
        private const string OkAction = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.FallNeuDlgOnOk";
        private readonly NumericUpDown numBilanzjahr;
        private readonly TextBox txtMandant;
        private readonly TextBox txtKlient;
        private readonly CheckBox chkNuko;
        private readonly Button btnOk;
        private readonly Button btnCancel;
        /// <summary>
        /// Set in OnLoad. It stays null when the State entry is missing, and OK then only runs the
        /// action.
        /// </summary>
        private DataTable inits;

        public FallNeuDlgSmartPart()
        {
            Name = "FallNeuDlgSmartPart";
            Text = "Neuer Fall";
            Width = 320;
            Height = 170;
            numBilanzjahr = new NumericUpDown { Name = "numBilanzjahr", Minimum = 0, Maximum = 9999, Left = 120, Top = 10, Width = 80 };
            txtMandant = new TextBox { Name = "txtMandant", Left = 120, Top = 38, Width = 80 };
            txtKlient = new TextBox { Name = "txtKlient", Left = 120, Top = 66, Width = 180 };
            chkNuko = new CheckBox { Name = "chkNuko", Text = "Notizen ausgeben", Left = 120, Top = 94, Width = 180 };
            btnOk = new Button { Name = "btnOk", Text = "OK", Left = 140, Top = 126, Width = 75 };
            btnCancel = new Button { Name = "btnCancel", Text = "Abbrechen", Left = 225, Top = 126, Width = 75 };
            Controls.Add(new Label { Text = "Bilanzjahr", Left = 10, Top = 12, Width = 100 });
            Controls.Add(new Label { Text = "Mandant", Left = 10, Top = 40, Width = 100 });
            Controls.Add(new Label { Text = "Klient", Left = 10, Top = 68, Width = 100 });
            Controls.AddRange(new Control[] { numBilanzjahr, txtMandant, txtKlient, chkNuko, btnOk, btnCancel });
            btnOk.Click += (s, e) => OnOk();
            // Cancel leaves the row unchanged. Outside a form, FindForm returns null and nothing
            // happens.
            btnCancel.Click += (s, e) => FindForm()?.Close();
        }

        /// <summary>The work item whose state holds the start data.</summary>
        [Dependency(NotPresentBehavior = NotPresentBehavior.ReturnNull)]
        public UIWorkItem WorkItem { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Only the first table of the data set is used, and of it only the first row.
            inits = (WorkItem?.State[InitsKey] as DataSet)?.Tables[0];
            if (inits == null || inits.Rows.Count == 0)
            {
                return;
            }

            DataRow row = inits.Rows[0];
            // Clamped because NumericUpDown throws on values outside 0 to 9999; for example, 12000
            // shows as 9999. The cast needs a boxed int in column 0.
            numBilanzjahr.Value = Math.Max(0, Math.Min(9999, (int)row[0]));
            // Column 1 feeds the Klient box and column 2 the Mandant box. Null or non-string
            // values show as empty.
            txtKlient.Text = row[1] as string ?? string.Empty;
            txtMandant.Text = row[2] as string ?? string.Empty;
            // Column 6 holds 1 for checked; any other int leaves the box unchecked.
            chkNuko.Checked = (int)row[6] == 1;
        }

        private void OnOk()
        {
            if (inits != null && inits.Rows.Count > 0)
            {
                DataRow row = inits.Rows[0];
                // Writing through the row changes the table held in State directly. Each value
                // goes back to the column position OnLoad read it from.
                row[0] = (int)numBilanzjahr.Value;
                row[1] = txtKlient.Text;
                row[2] = txtMandant.Text;
                row[6] = chkNuko.Checked ? 1 : 0;
            }

            // Any link of this chain may be missing; OK then only stores the values.
            WorkItem?.Services.Get<IActionManager>()?.GetAction(OkAction)?.Execute();
        }
    }
}

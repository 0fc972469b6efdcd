/*
 * Edits a single new-period row, the first row of a DataTable kept in the work item's state,
 * through text boxes and an open checkbox. OnLoad copies the row into the controls, and OnOk
 * copies the controls back into that same row before running the named action, so the action reads
 * the edited values from the state rather than from the controls. The action gets a fresh error
 * list as its parameter. Whatever it adds decides whether the dialog closes, and the list is then
 * exposed as LastErrors.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Torderel.Framework.ActionModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares
{
    /// <summary>
    /// The "new period" dialog on the start data (State "...PeriodNewInits": name, date from, date
    /// to as yyyyMMdd, version as text, open (1) or closed (2), customizing number). OK hands the
    /// values to the work item's action "...PeriodNewDlgOnOk" with a list the work item fills with
    /// the numbers of the errors found; without errors the dialog closes.
    /// </summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PeriodNewSmartPart")]
    public class PeriodNewSmartPart : UserControl
    {
        private const string InitsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PeriodNewInits";
        private const string OkAction = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PeriodNewDlgOnOk";
        private readonly TextBox txtBezeichnung;
        private readonly TextBox txtDateFrom;
        private readonly TextBox txtDateTo;
        private readonly TextBox txtVersion;
        private readonly CheckBox chkOpen;
        private readonly Button btnOk;
        private readonly Button btnCancel;
        private DataTable inits;

        public PeriodNewSmartPart()
        {
            Name = "PeriodNewSmartPart";
            Text = "Neuer Zeitraum";
            Width = 320;
            Height = 200;
            txtBezeichnung = new TextBox { Name = "txtBezeichnung", Left = 120, Top = 10, Width = 180 };
            txtDateFrom = new TextBox { Name = "txtDateFrom", Left = 120, Top = 38, Width = 90 };
            txtDateTo = new TextBox { Name = "txtDateTo", Left = 120, Top = 66, Width = 90 };
            txtVersion = new TextBox { Name = "txtVersion", Left = 120, Top = 94, Width = 40 };
            chkOpen = new CheckBox { Name = "chkOpen", Text = "offen", Left = 120, Top = 122, Width = 100 };
            btnOk = new Button { Name = "btnOk", Text = "OK", Left = 140, Top = 156, Width = 75 };
            btnCancel = new Button { Name = "btnCancel", Text = "Abbrechen", Left = 225, Top = 156, Width = 75 };
            Controls.Add(new Label { Text = "Bezeichnung", Left = 10, Top = 12, Width = 100 });
            Controls.Add(new Label { Text = "Datum von", Left = 10, Top = 40, Width = 100 });
            Controls.Add(new Label { Text = "Datum bis", Left = 10, Top = 68, Width = 100 });
            Controls.Add(new Label { Text = "Version", Left = 10, Top = 96, Width = 100 });
            Controls.AddRange(new Control[] { txtBezeichnung, txtDateFrom, txtDateTo, txtVersion, chkOpen, btnOk, btnCancel });
            btnOk.Click += (s, e) => OnOk();
            btnCancel.Click += (s, e) => FindForm()?.Close();
        }

        [Dependency(NotPresentBehavior = NotPresentBehavior.ReturnNull)]
        public UIWorkItem WorkItem { get; set; }

        /// <summary>The error numbers of the last OK (empty when the period was created).</summary>
        public IList<int> LastErrors { get; private set; } = new List<int>();

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            inits = WorkItem?.State[InitsKey] as DataTable;
            if (inits == null || inits.Rows.Count == 0)
            {
                return;
            }

            DataRow row = inits.Rows[0];
            txtBezeichnung.Text = row[0] as string ?? string.Empty;
            // Columns 1 and 2 must hold boxed ints; 0 or less shows as an empty box, and an empty
            // box is saved back as 0 by ToDate, so an unset date stays unset.
            txtDateFrom.Text = (int)row[1] > 0 ? ((int)row[1]).ToString(CultureInfo.InvariantCulture) : string.Empty;
            txtDateTo.Text = (int)row[2] > 0 ? ((int)row[2]).ToString(CultureInfo.InvariantCulture) : string.Empty;
            txtVersion.Text = row[3] as string ?? string.Empty;
            // Any value other than 1 leaves the box unticked, and OnOk then saves it as 2.
            chkOpen.Checked = (int)row[4] == 1;
        }

        private static int ToDate(string text)
        {
            // NumberStyles.None accepts digits only: "123" gives 123, while "", " 12", "-5", "1.5"
            // or a number too large for int all give 0.
            return int.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out int value) ? value : 0;
        }

        private void OnOk()
        {
            // The row is written even when no action manager is found below, so the edits stay in
            // the state.
            if (inits != null && inits.Rows.Count > 0)
            {
                DataRow row = inits.Rows[0];
                row[0] = txtBezeichnung.Text;
                row[1] = ToDate(txtDateFrom.Text);
                row[2] = ToDate(txtDateTo.Text);
                row[3] = txtVersion.Text;
                row[4] = chkOpen.Checked ? 1 : 2;
            }

            var errors = new List<int>();
            IActionManager actionManager = WorkItem?.Services.Get<IActionManager>();
            // Without an action manager the dialog stays open and LastErrors keeps its previous
            // value.
            if (actionManager == null)
            {
                return;
            }

            // The same list instance is handed over and read afterwards, so errors the action adds
            // to it are seen here.
            ActionParameter parameter = actionManager.AddNewActionParameter(OkAction, this, null, errors);
            try
            {
                actionManager.GetAction(OkAction)?.Execute();
            }
            finally
            {
                // Removed in finally so a throwing action does not leave the parameter registered.
                actionManager.RemoveActionParameter(parameter);
            }

            LastErrors = errors;
            if (errors.Count == 0)
            {
                FindForm()?.Close();
            }
        }
    }
}

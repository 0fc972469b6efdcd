/*
 * Lets the user pick a period from the ChangeValues table of a DataSet in the work item's state
 * and edit that row's name (column 4) and version (column 3) in place through two text boxes. The
 * list entries follow row order, so SelectedIndex is the row index for both the display and the
 * write-back. On OK the named action runs once per row with that row's number and a shared error
 * list. The loop stops at the first row that reports errors, and the dialog closes only when none
 * were reported.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Torderel.Framework.ActionModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.PresentationModel.SmartParts;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares
{
    /// <summary>
    /// The "copy period" dialog on the data set of State "...PeriodCopyInits" (tables Appearance, InitValues and
    /// ChangeValues: date from, date to, status, version, name, billing status, dates as numbers, key, year). Name and
    /// version of the chosen target can be changed; OK hands each period's row number to the work item's action
    /// "...PeriodCopyDlgOnOk" with a list the work item fills with the numbers of the errors found; without errors the
    /// dialog closes.
    /// </summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PeriodCopySmartPart")]
    public class PeriodCopySmartPart : UserControl
    {
        private const string InitsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PeriodCopyInits";
        private const string OkAction = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PeriodCopyDlgOnOk";
        private readonly ListBox lstPerioden;
        private readonly TextBox txtBezeichnung;
        private readonly TextBox txtVersion;
        private readonly Button btnOk;
        private readonly Button btnCancel;
        private DataTable targets;

        public PeriodCopySmartPart()
        {
            Name = "PeriodCopySmartPart";
            Text = "Zeitraum kopieren";
            Width = 360;
            Height = 230;
            lstPerioden = new ListBox { Name = "lstPerioden", Left = 10, Top = 10, Width = 330, Height = 100 };
            txtBezeichnung = new TextBox { Name = "txtBezeichnung", Left = 120, Top = 118, Width = 220 };
            txtVersion = new TextBox { Name = "txtVersion", Left = 120, Top = 146, Width = 40 };
            btnOk = new Button { Name = "btnOk", Text = "OK", Left = 180, Top = 186, Width = 75 };
            btnCancel = new Button { Name = "btnCancel", Text = "Abbrechen", Left = 265, Top = 186, Width = 75 };
            Controls.Add(new Label { Text = "Bezeichnung", Left = 10, Top = 120, Width = 100 });
            Controls.Add(new Label { Text = "Version", Left = 10, Top = 148, Width = 100 });
            Controls.AddRange(new Control[] { lstPerioden, txtBezeichnung, txtVersion, btnOk, btnCancel });
            lstPerioden.SelectedIndexChanged += (s, e) => ShowRow();
            // Writes go straight into the selected row, so edits are kept even when the user
            // switches rows before OK.
            txtBezeichnung.TextChanged += (s, e) => { if (lstPerioden.SelectedIndex >= 0) targets.Rows[lstPerioden.SelectedIndex][4] = txtBezeichnung.Text; };
            txtVersion.TextChanged += (s, e) => { if (lstPerioden.SelectedIndex >= 0) targets.Rows[lstPerioden.SelectedIndex][3] = txtVersion.Text; };
            btnOk.Click += (s, e) => OnOk();
            btnCancel.Click += (s, e) => FindForm()?.Close();
        }

        [Dependency(NotPresentBehavior = NotPresentBehavior.ReturnNull)]
        public UIWorkItem WorkItem { get; set; }

        /// <summary>The error numbers of the last OK (empty when every period was copied).</summary>
        public IList<int> LastErrors { get; private set; } = new List<int>();

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            targets = (WorkItem?.State[InitsKey] as DataSet)?.Tables["ChangeValues"];
            if (targets == null)
            {
                return;
            }

            foreach (DataRow row in targets.Rows)
            {
                lstPerioden.Items.Add(string.Format("{0} - {1}", row[0], row[1]));
            }
            if (lstPerioden.Items.Count > 0)
            {
                // Selecting the first row raises SelectedIndexChanged, which fills the text boxes
                // through ShowRow.
                lstPerioden.SelectedIndex = 0;
            }
        }

        private void ShowRow()
        {
            // SelectedIndex already points at the new row here, so the TextChanged handlers fired
            // by the assignments below write these same values back into this row, not into the
            // one left behind.
            DataRow row = targets.Rows[lstPerioden.SelectedIndex];
            string name = row[4] as string ?? string.Empty;
            string version = row[3] as string ?? string.Empty;
            txtBezeichnung.Text = name;
            txtVersion.Text = version;
        }

        private void OnOk()
        {
            IActionManager actionManager = WorkItem?.Services.Get<IActionManager>();
            // Without the table or the action manager nothing runs, LastErrors keeps its previous
            // value and the dialog stays open.
            if (targets == null || actionManager == null)
            {
                return;
            }

            var errors = new List<int>();
            // The errors.Count check ends the loop once any run has reported: with three rows and
            // an error from row 0, rows 1 and 2 are never handed to the action.
            for (int i = 0; i < targets.Rows.Count && errors.Count == 0; i++)
            {
                // The row number is passed as invariant text, such as "2", together with the list
                // the action may add error numbers to.
                ActionParameter parameter = actionManager.AddNewActionParameter(OkAction, this, i.ToString(System.Globalization.CultureInfo.InvariantCulture), errors);
                try
                {
                    actionManager.GetAction(OkAction)?.Execute();
                }
                finally
                {
                    // Removed in finally so a throwing action does not leave this row's parameter
                    // registered for the next run.
                    actionManager.RemoveActionParameter(parameter);
                }
            }

            LastErrors = errors;
            // No rows, or an action that is not found, leaves the list empty, so the dialog
            // closes.
            if (errors.Count == 0)
            {
                FindForm()?.Close();
            }
        }
    }
}

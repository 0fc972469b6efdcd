/*
 * Lists the periods of a DataTable from the work item's state and lets the user give the selected
 * row a new name, optionally for all later periods too. List entries follow row order, so
 * SelectedIndex doubles as the row index when the name is shown and written back. OK stores the
 * name in column 5 of that row before running the named action, which gets the row and the
 * checkbox as one text parameter. The dialog closes after the action without any error check.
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
    /// The "rename period" dialog on the periods of State "...PeriodRenameInits" (columns: date from, date to, SW, BW,
    /// version, name, HiLoKey). OK writes the new name into the chosen row and hands "row;all later (1|0)" to the work
    /// item's action "...PeriodRenameDlgOnOk"; then the dialog closes.
    /// </summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PeriodRenameSmartPart")]
    public class PeriodRenameSmartPart : UserControl
    {
        private const string InitsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.PeriodRenameInits";
        private const string OkAction = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.PeriodRenameDlgOnOk";
        private readonly ListBox lstPerioden;
        private readonly TextBox txtBezeichnung;
        private readonly CheckBox chkAllAfter;
        private readonly Button btnOk;
        private readonly Button btnCancel;
        private DataTable inits;

        public PeriodRenameSmartPart()
        {
            Name = "PeriodRenameSmartPart";
            Text = "Zeitraum umbenennen";
            Width = 360;
            Height = 230;
            lstPerioden = new ListBox { Name = "lstPerioden", Left = 10, Top = 10, Width = 330, Height = 100 };
            txtBezeichnung = new TextBox { Name = "txtBezeichnung", Left = 120, Top = 118, Width = 220 };
            chkAllAfter = new CheckBox { Name = "chkAllAfter", Text = "alle folgenden Zeiträume", Left = 120, Top = 146, Width = 220 };
            btnOk = new Button { Name = "btnOk", Text = "OK", Left = 180, Top = 186, Width = 75 };
            btnCancel = new Button { Name = "btnCancel", Text = "Abbrechen", Left = 265, Top = 186, Width = 75 };
            Controls.Add(new Label { Text = "Bezeichnung", Left = 10, Top = 120, Width = 100 });
            Controls.AddRange(new Control[] { lstPerioden, txtBezeichnung, chkAllAfter, btnOk, btnCancel });
            // A name that is not a string gives null, which leaves the box empty.
            lstPerioden.SelectedIndexChanged += (s, e) => txtBezeichnung.Text = lstPerioden.SelectedIndex < 0 ? string.Empty : inits.Rows[lstPerioden.SelectedIndex][5] as string;
            btnOk.Click += (s, e) => OnOk();
            btnCancel.Click += (s, e) => FindForm()?.Close();
        }

        [Dependency(NotPresentBehavior = NotPresentBehavior.ReturnNull)]
        public UIWorkItem WorkItem { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            inits = WorkItem?.State[InitsKey] as DataTable;
            if (inits == null)
            {
                return;
            }

            foreach (DataRow row in inits.Rows)
            {
                // Shows date from, date to, version (column 4) and name (column 5); columns 2 and
                // 3 are not shown.
                lstPerioden.Items.Add(string.Format("{0} - {1}  {2}  {3}", row[0], row[1], row[4], row[5]));
            }
            if (lstPerioden.Items.Count > 0)
            {
                lstPerioden.SelectedIndex = 0;
            }
        }

        private void OnOk()
        {
            IActionManager actionManager = WorkItem?.Services.Get<IActionManager>();
            // With no selection, table or action manager nothing is written and the dialog stays
            // open.
            if (inits == null || lstPerioden.SelectedIndex < 0 || actionManager == null)
            {
                return;
            }

            inits.Rows[lstPerioden.SelectedIndex][5] = txtBezeichnung.Text;
            // The text is row and flag joined by a semicolon: row 2 with the box ticked gives
            // "2;1", row 0 unticked gives "0;0".
            ActionParameter parameter = actionManager.AddNewActionParameter(OkAction, this, null, lstPerioden.SelectedIndex + ";" + (chkAllAfter.Checked ? "1" : "0"));
            try
            {
                actionManager.GetAction(OkAction)?.Execute();
            }
            finally
            {
                // Removed in finally so a throwing action does not leave the parameter registered;
                // an exception then also skips the close below.
                actionManager.RemoveActionParameter(parameter);
            }
            FindForm()?.Close();
        }
    }
}

/*
 * Lists the periods of the first table of a DataSet from the work item's state as checkable
 * entries and keeps each row's chosen flag in column 5 in step with the ticks. Entries are added
 * in row order, so a list index is also the row index used by the ItemCheck handler. OK only runs
 * the named action, which reads the choice back from that same table; Cancel closes the form.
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
    /// The period choice of the own analyses in Excel on State "...OwnAnalysesExcelInits" (table 0: from, to, status,
    /// version, name, chosen (1|0), ...). Ticking sets the chosen column; OK runs the work item's action
    /// "...OwnAnalysesExcelDlgOnOk", which checks the choice and closes the dialog when it is right.
    /// </summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.OwnExcelAnalysesSmartPart")]
    public class OwnExcelAnalysesSmartPart : UserControl
    {
        private const string InitsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.OwnAnalysesExcelInits";
        private const string OkAction = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.OwnAnalysesExcelDlgOnOk";
        private readonly CheckedListBox lstZeitraeume;
        private readonly Button btnOk;
        private readonly Button btnCancel;
        private DataTable periods;

        public OwnExcelAnalysesSmartPart()
        {
            Name = "OwnExcelAnalysesSmartPart";
            Text = "Eigene Auswertungen in Excel";
            Width = 360;
            Height = 220;
            lstZeitraeume = new CheckedListBox { Name = "lstZeitraeume", Left = 10, Top = 10, Width = 330, Height = 150, CheckOnClick = true };
            btnOk = new Button { Name = "btnOk", Text = "OK", Left = 180, Top = 170, Width = 75 };
            btnCancel = new Button { Name = "btnCancel", Text = "Abbrechen", Left = 265, Top = 170, Width = 75 };
            Controls.AddRange(new Control[] { lstZeitraeume, btnOk, btnCancel });
            // ItemCheck fires before the check changes, so e.NewValue, not the current state, is
            // what gets stored: ticking the entry of row 2 writes 1 into that row's column 5.
            lstZeitraeume.ItemCheck += (s, e) => periods.Rows[e.Index][5] = e.NewValue == CheckState.Checked ? 1 : 0;
            btnOk.Click += (s, e) => WorkItem?.Services.Get<IActionManager>()?.GetAction(OkAction)?.Execute();
            btnCancel.Click += (s, e) => FindForm()?.Close();
        }

        [Dependency(NotPresentBehavior = NotPresentBehavior.ReturnNull)]
        public UIWorkItem WorkItem { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Set before any item is added, because the ItemCheck handler indexes into this table.
            periods = (WorkItem?.State[InitsKey] as DataSet)?.Tables[0];
            if (periods == null)
            {
                return;
            }

            foreach (DataRow row in periods.Rows)
            {
                // Column 5 must hold a boxed int for this cast; the entry starts ticked only when
                // it is 1.
                lstZeitraeume.Items.Add(string.Format("{0} - {1}  {2} {3}  {4}", row[0], row[1], row[2], row[3], row[4]), (int)row[5] == 1);
            }
        }
    }
}

using System;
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
    /// The "fetch accounting data" dialog on the fiscal years of State "...IrwDatenInformations" (table 0: begin, booked
    /// up to, status text, fetch (1|0), enabled (1|0)). The ticked years are marked for fetching; OK runs the work
    /// item's action "...IrwDatenHolenOnOk", which takes them over and closes the dialog.
    /// </summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IrwDataGetDlgSmartPart")]
    public class IrwDataGetDlgSmartPart : UserControl
    {
        private const string InitsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IrwDatenInformations";
        private const string OkAction = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.IrwDatenHolenOnOk";
        private readonly CheckedListBox lstJahre;
        private readonly Button btnOk;
        private readonly Button btnCancel;
        private DataTable years;

        public IrwDataGetDlgSmartPart()
        {
            Name = "IrwDataGetDlgSmartPart";
            Text = "Daten holen";
            Width = 360;
            Height = 200;
            lstJahre = new CheckedListBox { Name = "lstJahre", Left = 10, Top = 10, Width = 330, Height = 130, CheckOnClick = true };
            btnOk = new Button { Name = "btnOk", Text = "OK", Left = 180, Top = 150, Width = 75 };
            btnCancel = new Button { Name = "btnCancel", Text = "Abbrechen", Left = 265, Top = 150, Width = 75 };
            Controls.AddRange(new Control[] { lstJahre, btnOk, btnCancel });
            lstJahre.ItemCheck += (s, e) => years.Rows[e.Index][3] = e.NewValue == CheckState.Checked ? 1 : 0;
            btnOk.Click += (s, e) => WorkItem?.Services.Get<IActionManager>()?.GetAction(OkAction)?.Execute();
            btnCancel.Click += (s, e) => FindForm()?.Close();
        }

        [Dependency(NotPresentBehavior = NotPresentBehavior.ReturnNull)]
        public UIWorkItem WorkItem { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            years = (WorkItem?.State[InitsKey] as DataSet)?.Tables[0];
            ShowYears(lstJahre, years);
        }

        /// <summary>Shows the fiscal years of the table ([0] from, [1] to, [2] status text), ticked where [3] is 1.</summary>
        internal static void ShowYears(CheckedListBox list, DataTable years)
        {
            list.Items.Clear();
            if (years == null)
            {
                return;
            }

            foreach (DataRow row in years.Rows)
            {
                string text = string.Format(CultureInfo.CurrentCulture, "{0:d} - {1:d}  {2}", row[0], row[1], row[2]);
                list.Items.Add(text, (int)row[3] == 1);
            }
        }
    }
}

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
    /// The "refresh accounting data" dialog on the fiscal years of State "...ActualDatenInformations" (table 0:
    /// from, to, status text, with data (1|0), included (1|0)). The ticked years are refreshed: OK runs the work
    /// item's action "...ActualDlgOnOk", which takes them over and closes the dialog; the link (shown while State
    /// "...ActualDlgLinkVisible" is true) runs "...ActualDlgLinkCheckAll", which checks the years not yet checked.
    /// </summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.IrwActualDlgSmartPart")]
    public class IrwActualDlgSmartPart : UserControl
    {
        private const string InitsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ActualDatenInformations";
        private const string LinkVisibleKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.ActualDlgLinkVisible";
        private const string OkAction = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ActualDlgOnOk";
        private const string CheckAllAction = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.ActualDlgLinkCheckAll";
        private readonly CheckedListBox lstJahre;
        private readonly LinkLabel lnkAllePruefen;
        private DataTable years;

        public IrwActualDlgSmartPart()
        {
            Name = "IrwActualDlgSmartPart";
            Text = "Daten aktualisieren";
            Width = 420;
            Height = 220;
            lstJahre = new CheckedListBox { Name = "lstJahre", Left = 10, Top = 10, Width = 390, Height = 130, CheckOnClick = true };
            lnkAllePruefen = new LinkLabel { Name = "lnkAllePruefen", Text = "Alle Wirtschaftsjahre prüfen", Left = 10, Top = 150, Width = 200, Visible = false };
            var btnOk = new Button { Name = "btnOk", Text = "OK", Left = 240, Top = 175, Width = 75 };
            var btnCancel = new Button { Name = "btnCancel", Text = "Abbrechen", Left = 325, Top = 175, Width = 75 };
            Controls.AddRange(new Control[] { lstJahre, lnkAllePruefen, btnOk, btnCancel });
            lstJahre.ItemCheck += (s, e) =>
            {
                if (years != null && e.Index < years.Rows.Count)
                {
                    years.Rows[e.Index][3] = e.NewValue == CheckState.Checked ? 1 : 0;
                }
            };
            lnkAllePruefen.LinkClicked += (s, e) =>
            {
                Run(CheckAllAction);
                IrwDataGetDlgSmartPart.ShowYears(lstJahre, years);
            };
            btnOk.Click += (s, e) => Run(OkAction);
            btnCancel.Click += (s, e) => FindForm()?.Close();
        }

        [Dependency(NotPresentBehavior = NotPresentBehavior.ReturnNull)]
        public UIWorkItem WorkItem { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            years = (WorkItem?.State[InitsKey] as DataSet)?.Tables[0];
            lnkAllePruefen.Visible = WorkItem?.State[LinkVisibleKey] as bool? == true;
            IrwDataGetDlgSmartPart.ShowYears(lstJahre, years);
        }

        private void Run(string action)
        {
            WorkItem?.Services.Get<IActionManager>()?.GetAction(action)?.Execute();
        }
    }
}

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
    /// The month addition dialog on the data set of State "...MonthAdditionInits" (tables "Monate" and "Zeitraeume").
    /// Automatic: the first months of a chosen period; individual: the months ticked in the list. OK hands
    /// "mode, name, option, date from, date to, months" to the work item's action "...MonthAdditionDlgOnOk" with a list
    /// the work item fills with the numbers of the errors found; without errors the dialog closes.
    /// </summary>
    [SmartPart("Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.MonthAdditionTabSmartPart")]
    public class MonthAdditionTabSmartPart : UserControl
    {
        private const string InitsKey = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares.MonthAdditionInits";
        private const string OkAction = "Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.MonthAdditionDlgOnOk";
        private readonly RadioButton rbAutomatisch;
        private readonly RadioButton rbIndividuell;
        private readonly ComboBox cboZeitraum;
        private readonly NumericUpDown numMonate;
        private readonly CheckedListBox lstMonate;
        private readonly TextBox txtBezeichnung;
        private readonly Button btnOk;
        private readonly Button btnCancel;
        private DataSet inits;

        public MonthAdditionTabSmartPart()
        {
            Name = "MonthAdditionTabSmartPart";
            Text = "Monatsaddition";
            Width = 360;
            Height = 300;
            rbAutomatisch = new RadioButton { Name = "rbAutomatisch", Text = "automatisch", Left = 10, Top = 10, Width = 120, Checked = true };
            rbIndividuell = new RadioButton { Name = "rbIndividuell", Text = "individuell", Left = 140, Top = 10, Width = 120 };
            cboZeitraum = new ComboBox { Name = "cboZeitraum", Left = 120, Top = 38, Width = 220, DropDownStyle = ComboBoxStyle.DropDownList };
            numMonate = new NumericUpDown { Name = "numMonate", Left = 120, Top = 66, Width = 60, Minimum = 1, Maximum = 13 };
            lstMonate = new CheckedListBox { Name = "lstMonate", Left = 10, Top = 94, Width = 330, Height = 100 };
            txtBezeichnung = new TextBox { Name = "txtBezeichnung", Left = 120, Top = 202, Width = 220 };
            btnOk = new Button { Name = "btnOk", Text = "OK", Left = 180, Top = 240, Width = 75 };
            btnCancel = new Button { Name = "btnCancel", Text = "Abbrechen", Left = 265, Top = 240, Width = 75 };
            Controls.Add(new Label { Text = "Zeitraum", Left = 10, Top = 40, Width = 100 });
            Controls.Add(new Label { Text = "Monate", Left = 10, Top = 68, Width = 100 });
            Controls.Add(new Label { Text = "Bezeichnung", Left = 10, Top = 204, Width = 100 });
            Controls.AddRange(new Control[] { rbAutomatisch, rbIndividuell, cboZeitraum, numMonate, lstMonate, txtBezeichnung, btnOk, btnCancel });
            lstMonate.ItemCheck += (s, e) => inits.Tables["Monate"].Rows[e.Index]["Auswahl"] = e.NewValue == CheckState.Checked;
            btnOk.Click += (s, e) => OnOk();
            btnCancel.Click += (s, e) => FindForm()?.Close();
        }

        [Dependency(NotPresentBehavior = NotPresentBehavior.ReturnNull)]
        public UIWorkItem WorkItem { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            inits = WorkItem?.State[InitsKey] as DataSet;
            if (inits == null || inits.Tables.Count < 2)
            {
                return;
            }

            foreach (DataRow row in inits.Tables["Zeitraeume"].Rows)
            {
                cboZeitraum.Items.Add(string.Format(CultureInfo.InvariantCulture, "{0} - {1}  {2}", row["DateFrom"], row["DateTo"], row["Bezeichnung"]));
            }
            foreach (DataRow row in inits.Tables["Monate"].Rows)
            {
                lstMonate.Items.Add(string.Format(CultureInfo.InvariantCulture, "{0} - {1}  {2}", row["DateFrom"], row["DateTo"], row["Bezeichnung"]));
            }
            if (cboZeitraum.Items.Count > 0)
            {
                cboZeitraum.SelectedIndex = 0;
            }
        }

        private void OnOk()
        {
            IActionManager actionManager = WorkItem?.Services.Get<IActionManager>();
            if (inits == null || actionManager == null)
            {
                return;
            }

            var values = new List<string> { rbAutomatisch.Checked ? "0" : "1", txtBezeichnung.Text, "0" };
            if (rbAutomatisch.Checked && cboZeitraum.SelectedIndex >= 0)
            {
                DataRow period = inits.Tables["Zeitraeume"].Rows[cboZeitraum.SelectedIndex];
                values.Add(Convert.ToString(period["DateFrom"], CultureInfo.InvariantCulture));
                values.Add(Convert.ToString(period["DateTo"], CultureInfo.InvariantCulture));
                values.Add(numMonate.Value.ToString(CultureInfo.InvariantCulture));
            }
            while (values.Count < 6)
            {
                values.Add(string.Empty);
            }

            var errors = new List<int>();
            ActionParameter parameter = actionManager.AddNewActionParameter(OkAction, this, errors, values);
            try
            {
                actionManager.GetAction(OkAction)?.Execute();
            }
            finally
            {
                actionManager.RemoveActionParameter(parameter);
            }
            if (errors.Count == 0)
            {
                FindForm()?.Close();
            }
        }
    }
}

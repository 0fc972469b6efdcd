// Stand-in for the setup dialog of the COM class DVFWSetup (ShowDialog), as a plain WinForms dialog: the base
// currency, decimals, rounding and quotation the currency components start with, and where the table is kept.
using System;
using System.Linq;
using System.Windows.Forms;
using Torderel.Interop.DVEuFwWkMain003.Table;

namespace Torderel.Interop.DVEuFwWkMain003.Dialogs
{
    internal sealed class SetupDialog : Form
    {
        private readonly ComboBox cmbBasis = new ComboBox { Name = "cmbBasis", DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
        private readonly NumericUpDown numNachkomma = new NumericUpDown { Name = "numNachkomma", Minimum = 0, Maximum = 6, Width = 160 };
        private readonly ComboBox cmbRundung = new ComboBox { Name = "cmbRundung", DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
        private readonly ComboBox cmbNotierung = new ComboBox { Name = "cmbNotierung", DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
        private readonly Button btnOk = new Button { Name = "btnOk", Text = "OK", DialogResult = DialogResult.OK };
        private readonly Button btnCancel = new Button { Name = "btnCancel", Text = "Abbrechen", DialogResult = DialogResult.Cancel };

        public SetupDialog()
        {
            Text = "Einstellungen Währungen";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            AcceptButton = btnOk;
            CancelButton = btnCancel;

            Setup setup = CurrencyTable.Data.Setup;
            cmbBasis.Items.AddRange(CurrencyTable.Data.Currencies.Where(c => c.Aktiv || c.IsoKey == setup.Basiswaehrung).Select(c => (object)c.IsoKey).ToArray());
            cmbBasis.SelectedItem = setup.Basiswaehrung;
            numNachkomma.Value = Math.Max(0, Math.Min(6, (int)setup.Nachkommastellen));
            cmbRundung.Items.AddRange(new object[] { "Kaufmännisch", "Abrunden", "Aufrunden" });
            cmbRundung.SelectedIndex = Math.Max(0, Math.Min(2, setup.Rundungsart - 1));
            cmbNotierung.Items.AddRange(new object[] { "Mengennotierung", "Preisnotierung" });
            cmbNotierung.SelectedIndex = setup.Notierung == Quotation.Direct ? 1 : 0;

            var grid = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(8) };
            void Row(string caption, Control control)
            {
                grid.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
                grid.Controls.Add(control);
            }
            Row("Basiswährung:", cmbBasis);
            Row("Nachkommastellen:", numNachkomma);
            Row("Rundung:", cmbRundung);
            Row("Notierung:", cmbNotierung);
            var file = new Label { Text = "Tabelle: " + CurrencyTable.FileName, AutoSize = true };
            grid.Controls.Add(file);
            grid.SetColumnSpan(file, 2);
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Dock = DockStyle.Fill };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            grid.Controls.Add(buttons);
            grid.SetColumnSpan(buttons, 2);
            Controls.Add(grid);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (DialogResult != DialogResult.OK || e.Cancel) return;
            Setup setup = CurrencyTable.Data.Setup;
            setup.Basiswaehrung = (string)cmbBasis.SelectedItem ?? setup.Basiswaehrung;
            setup.Nachkommastellen = (short)numNachkomma.Value;
            setup.Rundungsart = (short)(cmbRundung.SelectedIndex + 1);
            setup.Notierung = cmbNotierung.SelectedIndex == 1 ? Quotation.Direct : Quotation.Indirect;
        }
    }
}

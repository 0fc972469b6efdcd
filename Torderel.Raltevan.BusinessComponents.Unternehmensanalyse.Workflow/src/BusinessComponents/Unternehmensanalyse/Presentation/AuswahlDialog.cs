using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.InternalShares
{
    /// <summary>
    /// The analysis' own small list window (the evaluation program's choices and displays): its lines in "lstEintraege",
    /// OK "btnOk" takes the selected line, "btnCancel" none.
    /// </summary>
    public class AuswahlDialog : Form
    {
        private readonly ListBox lstEintraege;

        public AuswahlDialog(string title, IEnumerable<string> lines, int selected = -1)
        {
            Name = "AuswahlDialog";
            Text = title;
            Width = 460;
            Height = 340;
            StartPosition = FormStartPosition.CenterScreen;
            lstEintraege = new ListBox { Name = "lstEintraege", Dock = DockStyle.Fill, IntegralHeight = false };
            lstEintraege.Items.AddRange(lines.Cast<object>().ToArray());
            lstEintraege.SelectedIndex = selected < lstEintraege.Items.Count ? selected : -1;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            var btnCancel = new Button { Name = "btnCancel", Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            var btnOk = new Button { Name = "btnOk", Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.AddRange(new Control[] { btnCancel, btnOk });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            Controls.Add(lstEintraege);
            Controls.Add(buttons);
        }

        /// <summary>The line chosen in the window (its index), -1 when it was cancelled or none was selected.</summary>
        public static int Choose(string title, IEnumerable<string> lines, int selected = -1)
        {
            using (var dialog = new AuswahlDialog(title, lines, selected))
            {
                return dialog.ShowDialog() == DialogResult.OK ? dialog.lstEintraege.SelectedIndex : -1;
            }
        }
    }
}

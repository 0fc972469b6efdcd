// Stand-in for the rates dialog of the COM class DVFWKurse (ShowDialog), as a plain WinForms dialog: the stored
// exchange rates to view, enter, change and delete; OK checks and keeps them.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Torderel.Interop.DVEuFwWkMain003.Table;

namespace Torderel.Interop.DVEuFwWkMain003.Dialogs
{
    internal sealed class RatesDialog : Form
    {
        private readonly BindingList<Rate> rates;
        private readonly DataGridView grid = new DataGridView { Name = "gridKurse", Dock = DockStyle.Fill, AutoGenerateColumns = false };
        private readonly Button btnOk = new Button { Name = "btnOk", Text = "OK" };
        private readonly Button btnCancel = new Button { Name = "btnCancel", Text = "Abbrechen", DialogResult = DialogResult.Cancel };

        public RatesDialog()
        {
            Text = "Wechselkurse";
            Width = 900;
            Height = 450;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            CancelButton = btnCancel;

            rates = new BindingList<Rate>(CurrencyTable.Data.Rates.Select(Copy).ToList()) { AllowNew = true, AllowRemove = true };
            rates.AddingNew += (s, e) => e.NewObject = new Rate { Datumvon = DateTime.Today, KursTyp = WKKursTyp.wkDevisenkurs, IsoWkz1 = "EUR" };
            grid.Columns.Add(TextColumn("IsoWkz1", "Währung"));
            grid.Columns.Add(TextColumn("IsoWkz2", "Gegenwährung"));
            grid.Columns.Add(TextColumn("Kurs1", "Kurs (je 1)"));
            grid.Columns.Add(TextColumn("Datumvon", "Gültig ab"));
            grid.Columns.Add(TextColumn("Datumbis", "Gültig bis"));
            grid.Columns.Add(new DataGridViewComboBoxColumn { DataPropertyName = "KursTyp", HeaderText = "Kursart", DataSource = Enum.GetValues(typeof(WKKursTyp)).Cast<WKKursTyp>().Where(t => t != WKKursTyp.wkMittelkurs).ToList(), ValueType = typeof(WKKursTyp) });
            grid.Columns.Add(new DataGridViewComboBoxColumn { DataPropertyName = "BriefGeld", HeaderText = "Geld/Brief", DataSource = Enum.GetValues(typeof(WKGeldBriefTyp)), ValueType = typeof(WKGeldBriefTyp) });
            grid.Columns.Add(TextColumn("Quelle", "Quelle"));
            grid.Columns.Add(TextColumn("Notiz", "Notiz"));
            var user = TextColumn("UserID", "Benutzer");
            user.ReadOnly = true;
            grid.Columns.Add(user);
            grid.DataSource = rates;
            grid.DataError += (s, e) => { e.ThrowException = false; };

            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Bottom, AutoSize = true };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            Controls.Add(grid);
            Controls.Add(buttons);
            btnOk.Click += (s, e) => Accept();
        }

        /// <summary>The rates as edited (the table is changed on OK only).</summary>
        public BindingList<Rate> Rates => rates;

        private static DataGridViewTextBoxColumn TextColumn(string property, string header)
        {
            return new DataGridViewTextBoxColumn { DataPropertyName = property, HeaderText = header, Name = property };
        }

        private static Rate Copy(Rate r)
        {
            return new Rate
            {
                KursId = r.KursId, IsoWkz1 = r.IsoWkz1, IsoWkz2 = r.IsoWkz2, Datumvon = r.Datumvon, Datumbis = r.Datumbis, Kurs1 = r.Kurs1,
                KursTyp = r.KursTyp, BriefGeld = r.BriefGeld, Notiz = r.Notiz, UserID = r.UserID, Eingabedatum = r.Eingabedatum, Quelle = r.Quelle,
            };
        }

        /// <summary>Checks the rows (known currencies, a positive rate, a valid period) and takes them into the table.</summary>
        internal bool Accept()
        {
            grid.EndEdit();
            foreach (Rate rate in rates)
            {
                Currency first = CurrencyTable.Find(rate.IsoWkz1), second = CurrencyTable.Find(rate.IsoWkz2);
                string error = first == null || second == null ? "Unbekannte Währung: " + rate.IsoWkz1 + "/" + rate.IsoWkz2
                    : first.IsoKey == second.IsoKey ? "Gleiche Währungen: " + rate.IsoWkz1
                    : rate.Kurs1 <= 0 ? "Der Kurs muss größer 0 sein: " + rate.IsoWkz1 + "/" + rate.IsoWkz2
                    : rate.Datumbis < rate.Datumvon ? "Gültig bis liegt vor gültig ab: " + rate.IsoWkz1 + "/" + rate.IsoWkz2
                    : null;
                if (error != null)
                {
                    MessageBox.Show(this, error, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                rate.IsoWkz1 = first.IsoKey;
                rate.IsoWkz2 = second.IsoKey;
            }
            TableData data = CurrencyTable.Data;
            int next = CurrencyTable.NextRateId();
            foreach (Rate rate in rates.Where(r => r.KursId == 0))
            {
                rate.KursId = next++;
                rate.Eingabedatum = DateTime.Now;
                rate.UserID = Environment.UserName;
            }
            data.Rates.Clear();
            data.Rates.AddRange(rates);
            DialogResult = DialogResult.OK;
            return true;
        }
    }
}

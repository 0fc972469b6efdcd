// Stand-in for the currency calculator dialog of DvEuFwDialoge004.dll (FwDialogpro), as a plain WinForms dialog:
// an amount in one currency converted into the other at the date, with the fixed euro rates or a rate and its
// quotation (taken from the stored rates when none is given), rounded as the caller's surface record says.
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Torderel.Interop.DVEuFwWkMain003.Table;

namespace Torderel.Interop.DVEuFwWkMain003.Dialogs
{
    internal sealed class CalculatorDialog : Form
    {
        private static readonly CultureInfo German = new CultureInfo("de-DE");
        private readonly TextBox txtBetrag = new TextBox { Name = "txtBetrag", Width = 140 };
        private readonly ComboBox cmbWkz = new ComboBox { Name = "cmbWkz", DropDownStyle = ComboBoxStyle.DropDownList, Width = 140 };
        private readonly ComboBox cmbZiel = new ComboBox { Name = "cmbZiel", DropDownStyle = ComboBoxStyle.DropDownList, Width = 140 };
        private readonly TextBox txtKurs = new TextBox { Name = "txtKurs", Width = 140 };
        private readonly ComboBox cmbNotierung = new ComboBox { Name = "cmbNotierung", DropDownStyle = ComboBoxStyle.DropDownList, Width = 140 };
        private readonly DateTimePicker dtpDatum = new DateTimePicker { Name = "dtpDatum", Format = DateTimePickerFormat.Short, Width = 140 };
        private readonly TextBox txtErgebnis = new TextBox { Name = "txtErgebnis", ReadOnly = true, Width = 140 };
        private readonly Label lblHinweis = new Label { Name = "lblHinweis", AutoSize = true, ForeColor = Color.DarkRed };
        private readonly Button btnOk = new Button { Name = "btnOk", Text = "Übernehmen", DialogResult = DialogResult.OK };
        private readonly Button btnCancel = new Button { Name = "btnCancel", Text = "Abbrechen", DialogResult = DialogResult.Cancel };
        private readonly short digits;
        private readonly short rounding;
        private ConversionResult last;

        public CalculatorDialog(string betrag, string wkz, string altw, string basisw, string kurs, short notierung, DateTime date, OberflaecheTW surface)
        {
            Setup setup = CurrencyTable.Data.Setup;
            this.digits = surface.NachkommaStellen > 0 ? surface.NachkommaStellen : setup.Nachkommastellen;
            this.rounding = surface.Rundungsart > 0 ? surface.Rundungsart : setup.Rundungsart;
            Text = string.IsNullOrEmpty(surface.Titel) ? "Währungsrechner" : surface.Titel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            if (surface.XPos != 0 || surface.YPos != 0)
            {
                StartPosition = FormStartPosition.Manual;
                Location = new Point(surface.XPos, surface.YPos);
            }
            else
            {
                StartPosition = FormStartPosition.CenterScreen;
            }

            string baseCurrency = string.IsNullOrEmpty(basisw) ? setup.Basiswaehrung : basisw;
            string source = string.IsNullOrEmpty(wkz) ? baseCurrency : wkz;
            string target = string.Equals(source, baseCurrency, StringComparison.OrdinalIgnoreCase) ? altw : baseCurrency;
            if (string.IsNullOrEmpty(target)) target = source == "EUR" ? setup.Basiswaehrung : "EUR";

            string[] keys = Currencies(surface.AnzeigeISOCodes, date, source, target);
            cmbWkz.Items.AddRange(keys);
            cmbZiel.Items.AddRange(keys);
            cmbWkz.SelectedItem = keys.FirstOrDefault(k => string.Equals(k, source, StringComparison.OrdinalIgnoreCase));
            cmbZiel.SelectedItem = keys.FirstOrDefault(k => string.Equals(k, target, StringComparison.OrdinalIgnoreCase));
            bool converterOnly = surface.Maske == 100 || surface.Maske == 500 || surface.Maske == 600;
            cmbWkz.Enabled = cmbZiel.Enabled = !converterOnly;

            cmbNotierung.Items.AddRange(new object[] { "Mengennotierung", "Preisnotierung" });
            cmbNotierung.SelectedIndex = (notierung == Quotation.Direct || (notierung != Quotation.Indirect && setup.Notierung == Quotation.Direct)) ? 1 : 0;
            decimal amount = ParseAmount(betrag);
            txtBetrag.Text = amount.ToString("N" + this.digits, CultureInfo.CurrentCulture);
            decimal rate = ParseRate(kurs);
            txtKurs.Text = rate > 0m ? rate.ToString(CultureInfo.CurrentCulture) : "";
            dtpDatum.Value = date.Date;

            var grid = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill, Padding = new Padding(8) };
            void Row(string caption, Control control)
            {
                grid.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
                grid.Controls.Add(control);
            }
            Row("Betrag:", txtBetrag);
            Row("Währung:", cmbWkz);
            Row("Umrechnen in:", cmbZiel);
            Row("Kurs:", txtKurs);
            Row("Notierung:", cmbNotierung);
            Row("Datum:", dtpDatum);
            Row("Ergebnis:", txtErgebnis);
            grid.Controls.Add(lblHinweis);
            grid.SetColumnSpan(lblHinweis, 2);
            var buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Dock = DockStyle.Fill };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            grid.Controls.Add(buttons);
            grid.SetColumnSpan(buttons, 2);
            Controls.Add(grid);

            EventHandler recalc = (s, e) => Recalculate();
            txtBetrag.TextChanged += recalc;
            txtKurs.TextChanged += recalc;
            cmbWkz.SelectedIndexChanged += recalc;
            cmbZiel.SelectedIndexChanged += recalc;
            cmbNotierung.SelectedIndexChanged += recalc;
            dtpDatum.ValueChanged += recalc;
            Result = Echo(amount, source, rate, notierung, ConversionError.None);
            Recalculate();
        }

        /// <summary>What the dialog hands back (after it was closed).</summary>
        public RueckgabedatenTW Result { get; private set; }

        private static string[] Currencies(string filter, DateTime date, params string[] always)
        {
            var set = CurrencyTable.Data.Currencies.Where(c => c.Aktiv);
            switch ((filter ?? "").Trim().ToUpperInvariant())
            {
                case "FW": set = set.Where(c => !c.IsEuroAt(date)); break;
                case "EU": set = CurrencyTable.Data.Currencies.Where(c => c.IsoKey == "EUR" || c.EWU); break;
                case "EW": set = CurrencyTable.Data.Currencies.Where(c => c.EWU); break;
            }
            return set.Select(c => c.IsoKey)
                .Concat(always.Where(a => CurrencyTable.Find(a) != null).Select(a => CurrencyTable.Find(a).IsoKey))
                .Distinct().OrderBy(k => k, StringComparer.Ordinal).ToArray();
        }

        /// <summary>The caller writes the amount in German format; the user may type in his own.</summary>
        private static decimal ParseAmount(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return 0m;
            if (decimal.TryParse(text, NumberStyles.Number, German, out decimal value)) return value;
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out value) ? value : 0m;
        }

        private static decimal ParseRate(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return 0m;
            if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out decimal value)) return value;
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : 0m;
        }

        private short SelectedQuotation => cmbNotierung.SelectedIndex == 1 ? Quotation.Direct : Quotation.Indirect;

        private void Recalculate()
        {
            string source = cmbWkz.SelectedItem as string, target = cmbZiel.SelectedItem as string;
            decimal amount;
            if (source == null || target == null
                || !decimal.TryParse(txtBetrag.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out amount))
            {
                last = null;
                txtErgebnis.Text = "";
                return;
            }
            decimal rate = ParseRate(txtKurs.Text);
            bool rateNeeded = EuroConversion.RateNeeded(target, source, dtpDatum.Value, out _);
            txtKurs.Enabled = cmbNotierung.Enabled = rateNeeded;
            last = EuroConversion.Change(target, source, amount, rateNeeded ? rate : 0m, SelectedQuotation, dtpDatum.Value, this.digits, this.rounding);
            if (last.Error == ConversionError.None)
            {
                txtErgebnis.Text = last.Ergebnis.ToString("N" + this.digits, CultureInfo.CurrentCulture);
                lblHinweis.Text = rateNeeded && rate <= 0m ? "Kurs aus der Kurstabelle" : "";
            }
            else
            {
                txtErgebnis.Text = "";
                lblHinweis.Text = last.Error == ConversionError.NoRate ? "Kein Kurs vorhanden: bitte Kurs eingeben" : "Umrechnung nicht möglich";
            }
        }

        private static RueckgabedatenTW Echo(decimal amount, string source, decimal rate, short notierung, short error)
        {
            return new RueckgabedatenTW
            {
                Betrag = amount.ToString("F", CultureInfo.CurrentCulture),
                BetragWKZ = source ?? "",
                Umgr = "",
                UmgrWKZ = "",
                Kurs = rate.ToString(CultureInfo.CurrentCulture),
                Notierung = notierung,
                Zwischen = "",
                Erfassungsflag = "",
                Error = error,
            };
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            decimal amount;
            decimal.TryParse(txtBetrag.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out amount);
            string source = cmbWkz.SelectedItem as string;
            if (DialogResult != DialogResult.OK)
            {
                Result = Echo(amount, source, ParseRate(txtKurs.Text), SelectedQuotation, (short)WKErrorCode.Abbruch);
                return;
            }
            if (last == null || last.Error != ConversionError.None)
            {
                // no result could be worked out: handed back flagged
                RueckgabedatenTW flagged = Echo(amount, source, ParseRate(txtKurs.Text), SelectedQuotation, last == null ? ConversionError.UnknownCurrency : last.Error);
                flagged.UmgrWKZ = cmbZiel.SelectedItem as string ?? "";
                flagged.Erfassungsflag = "X";
                Result = flagged;
                return;
            }
            Result = new RueckgabedatenTW
            {
                Betrag = amount.ToString("F" + this.digits, CultureInfo.CurrentCulture),
                BetragWKZ = source,
                Umgr = last.Ergebnis.ToString("F" + this.digits, CultureInfo.CurrentCulture),
                UmgrWKZ = cmbZiel.SelectedItem as string,
                Kurs = Math.Round(last.RateUsed, 6, MidpointRounding.AwayFromZero).ToString(CultureInfo.CurrentCulture),
                Notierung = SelectedQuotation,
                FCRndEur = (double)last.Rnd1,
                RndDiff = (double)last.Rnd2,
                Zwischen = last.Zwischen.ToString(CultureInfo.CurrentCulture),
                Erfassungsflag = "",
                Error = ConversionError.None,
            };
        }
    }
}

/*
 * Drives the currency work items inside the shared shell as a caller would: each is fetched by its
 * id through the work item manager and run on the UI thread. Runs that show a dialog are started
 * with Start and the dialog is found with WaitForForm. Its controls are then read or set by name,
 * OK or Cancel is clicked, and Finish waits for the run to return. Panel work items are run into a
 * DeckWorkspace on a form the test creates and closes again in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Torderel.Eufw.Interface;
using Torderel.Eufw.Interface.DataTypes;
using Torderel.Eufw.Interface.Workflow;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.Windows.Forms;
using Torderel.Framework.WorkItemModel;
using Xunit;

namespace Torderel.Eufw.Tests
{
    /// <summary>The work items run in the shell the way the code runs them (the work item manager, by id).</summary>
    [Collection("CurrencyTable")]
    public class WorkItemTests
    {
        private readonly ShellFixture shell;

        public WorkItemTests(ShellFixture shell)
        {
            this.shell = shell;
        }

        [Fact]
        public void CurrencyCalcWorkItemReturnsWhatTheCalculatorDialogWorkedOut()
        {
            CurrencyTableFile.UseFresh();
            var calculator = shell.GetWorkItem<ICurrencyCalculatorWorkItem>(EufwConstants.WorkItems.CurrencyCalculator);
            // No rate is given, so the conversion of DEM has to come from the fixed euro rate
            // valid on the given day.
            var parameters = new CurrencyDialogParams(100m, "EUR", "DEM", "DEM", 0m, EufwEnums.Quotation.Unknown, EufwEnums.Mask.CurrencyCalculator)
            {
                Date = new DateTime(2005, 3, 1),
            };
            CurrencyDialogReturn result = null;

            // Run shows the dialog modally and blocks the UI thread until it closes, so it is
            // started asynchronously and the dialog is worked from this thread. result is written
            // on the UI thread and read only after Finish.
            IAsyncResult running = shell.Start(() => result = calculator.Run(parameters));
            Form dialog = shell.WaitForForm("CalculatorDialog", running);
            // The text is read before OK is clicked. It is then compared with 51.13 formatted by
            // the current culture's N2 format, so the check does not depend on the decimal
            // separator.
            string shown = shell.OnUi(() => ShellFixture.Find<TextBox>(dialog, "txtErgebnis").Text);
            shell.OnUi(() => ShellFixture.Find<Button>(dialog, "btnOk").PerformClick());
            shell.Finish(running);

            // 100 DEM at the fixed rate 1.95583: 51.13 EUR
            Assert.Equal(51.13m.ToString("N2"), shown);
            Assert.Equal(100m, result.Value);
            Assert.Equal(51.13m, result.Result);
            Assert.Equal("DEM", result.ForeignCurrency);
            Assert.Equal("EUR", result.BaseCurrency);
            Assert.Equal(string.Empty, result.UnableToCalculate);
            // the work item ends after the dialog; a bare Run() is refused
            Assert.Equal(WorkItemStatus.Terminated, ((WorkItem)calculator).Status);
            var other = shell.GetWorkItem<WorkItem>(EufwConstants.WorkItems.CurrencyCalculator);
            // OnUi unwraps the invocation exception, so the ArgumentException from the bare Run
            // reaches Assert.Throws directly.
            Assert.Throws<ArgumentException>(() => shell.OnUi(() => other.Run()));
        }

        [Fact]
        public void CurrencyCalcWorkItemHandsTheQuotationToTheDialogAndGetsBackTheWholeRate()
        {
            CurrencyTableFile.UseFresh();
            var calculator = shell.GetWorkItem<ICurrencyCalculatorWorkItem>(EufwConstants.WorkItems.CurrencyCalculator);
            // The rate is given with direct quotation, so the result is 100 × 1.0836 = 108.36, and
            // the dialog's quotation box must show the direct setting.
            var parameters = new CurrencyDialogParams(100m, "EUR", "USD", "USD", 1.0836m, EufwEnums.Quotation.DirectQuotation, EufwEnums.Mask.CurrencyCalculator);
            CurrencyDialogReturn result = null;

            IAsyncResult running = shell.Start(() => result = calculator.Run(parameters));
            Form dialog = shell.WaitForForm("CalculatorDialog", running);
            string quotation = shell.OnUi(() => ShellFixture.Find<ComboBox>(dialog, "cmbNotierung").Text);
            shell.OnUi(() => ShellFixture.Find<Button>(dialog, "btnOk").PerformClick());
            shell.Finish(running);

            // direct quotation: 1 USD costs 1.0836 EUR
            Assert.Equal("Preisnotierung", quotation);
            Assert.Equal(108.36m, result.Result);
            // The rate string comes back in the current culture's number format, so it is compared
            // with 1.0836 formatted the same way.
            Assert.Equal(1.0836m.ToString(System.Globalization.CultureInfo.CurrentCulture), result.ExchangeRateAsString);
        }

        [Fact]
        public void SelectForeignCurrencyShowsThePanelWithFixedEuroRatesAndRaisesItsEvents()
        {
            CurrencyTableFile.UseFresh();
            var select = shell.GetWorkItem<ISelectCurrencyWorkItem>(EufwConstants.WorkItems.SelectForeignCurrency);
            // The work item fills this ExchangeRate in place: its Value and IsEWU change with the
            // panel's currency, and the asserts below read them directly.
            var rate = new ExchangeRate("Belegdatum", new DateTime(2005, 3, 1));
            // The panel updates this parameters object itself, as ForeignCurrencyIso and
            // InBaseCurrency show later.
            var parameters = new SelectCurrencyParams("DEM", false, new List<ExchangeRate> { rate }) { BaseCurrencyIso = "EUR" };
            var events = new List<string>();
            select.ForeignCurrencyChanged += (s, e) => events.Add("foreign " + e.Data);
            select.InBaseCurrencyChanged += (s, e) => events.Add("base " + e.Data);
            // The invariant 0.###### format turns the values into 0 and 1.25, matching the
            // expected event list in any culture.
            select.ExchangeRateChanged += (s, e) => events.Add("rate " + e.Data.Value.ToString("0.######", System.Globalization.CultureInfo.InvariantCulture));
            Form host = null;
            DeckWorkspace workspace = null;

            // The workspace needs a shown host form on the UI thread before Run places the panel
            // in it; the panel then becomes its ActiveSmartPart.
            shell.OnUi(() =>
            {
                host = new Form { Width = 300, Height = 300 };
                workspace = new DeckWorkspace { Dock = DockStyle.Fill };
                host.Controls.Add(workspace);
                host.Show();
                select.Run(workspace, parameters);
            });
            try
            {
                // the fixed euro rate of the mark, not editable
                Assert.Equal(1.95583m, rate.Value);
                Assert.True(rate.IsEWU);
                Control view = shell.OnUi(() => (Control)workspace.ActiveSmartPart);
                Assert.Equal("Deutsche Mark", shell.OnUi(() => ShellFixture.Find<Control>(view, "txtLongname").Text));
                ComboBox currencies = shell.OnUi(() => ShellFixture.Find<ComboBox>(view, "cmbCurrency"));
                Assert.Equal("DEM", shell.OnUi(() => ((CurrencyInfo)currencies.SelectedItem).IsoKey));

                // the user picks the US dollar: the foreign currency changes, the fixed rate is gone
                shell.OnUi(() => currencies.SelectedIndex = currencies.Items.Cast<CurrencyInfo>().ToList().FindIndex(c => c.IsoKey == "USD"));
                Assert.Equal("USD", parameters.ForeignCurrencyIso);
                Assert.False(rate.IsEWU);
                Assert.Equal(0m, rate.Value);

                // and types a rate, then books in the base currency
                shell.OnUi(() =>
                {
                    TextBox entry = ShellFixture.Find<TextBox>(view, "txtRate");
                    // Focusing the box first makes the later move to the check box count as
                    // leaving it.
                    entry.Focus();
                    entry.Text = 1.25m.ToString();
                    // leaving the field takes the rate
                    ShellFixture.Find<CheckBox>(view, "chkBaseCurrency").Focus();
                    ShellFixture.Find<CheckBox>(view, "chkBaseCurrency").Checked = true;
                });
                Assert.Equal(1.25m, rate.Value);
                Assert.True(parameters.InBaseCurrency);
                // the parameters reset the rate before the foreign currency change is announced
                Assert.Equal(new[] { "rate 0", "foreign USD", "rate 1.25", "base True" }, events);
            }
            finally
            {
                // Closing the host removes the panel even when an assert fails, so later tests in
                // the shared shell start without it.
                shell.OnUi(() => host.Close());
            }
        }

        [Fact]
        public void TheCurrencyTableOfTheSelectPanelActivatesCurrenciesForItsCombobox()
        {
            CurrencyTableFile.UseFresh();
            var select = shell.GetWorkItem<ISelectCurrencyWorkItem>(EufwConstants.WorkItems.SelectForeignCurrency);
            var parameters = new SelectCurrencyParams("USD", false, new List<ExchangeRate>()) { BaseCurrencyIso = "EUR" };
            Form host = null;
            DeckWorkspace workspace = null;
            shell.OnUi(() =>
            {
                host = new Form { Width = 300, Height = 300 };
                workspace = new DeckWorkspace { Dock = DockStyle.Fill };
                host.Controls.Add(workspace);
                host.Show();
                select.Run(workspace, parameters);
            });
            try
            {
                Control view = shell.OnUi(() => (Control)workspace.ActiveSmartPart);
                ComboBox currencies = shell.OnUi(() => ShellFixture.Find<ComboBox>(view, "cmbCurrency"));
                // Reads the items anew on each call, so the list can be compared before and after
                // the table dialog.
                Func<string[]> offered = () => shell.OnUi(() => currencies.Items.Cast<CurrencyInfo>().Select(c => c.IsoKey).ToArray());
                Assert.DoesNotContain("ATS", offered());

                // the link opens the currency table (CurrencyWorkItem); the schilling is made active there
                IAsyncResult running = shell.Start(() => ShellFixture.Find<Control>(view, "extendedLinkLabel1").GetType()
                    .GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(ShellFixture.Find<Control>(view, "extendedLinkLabel1"), new object[] { EventArgs.Empty }));
                // OnClick is protected, so the test calls it through reflection on the link
                // control's own type. The currency table dialog it opens is modal, which is why
                // the call was started asynchronously.
                Form table = shell.WaitForForm("CurrencyTableDialog", running);
                shell.OnUi(() =>
                {
                    DataGridView grid = ShellFixture.Find<DataGridView>(table, "gridWaehrungen");
                    // Column 1 of the grid holds the ISO key; Single fails the test unless exactly
                    // one row has it.
                    DataGridViewRow schilling = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[1].Value == "ATS");
                    schilling.Cells["Aktiv"].Value = true;
                    ShellFixture.Find<Button>(table, "btnOk").PerformClick();
                });
                shell.Finish(running);

                // The panel now offers the currency and the manager reports it active, so the
                // change was written to the table and not kept only in the dialog.
                Assert.Contains("ATS", offered());
                Assert.Contains("ATS", shell.Root.Services.Get<Torderel.Eufw.Interface.Business.ICurrencyManager>()
                    .GetAllCurrencyKeys(new CurrencyFilter(CurrencyFilterProperties.Aktiv, CurrencyInfoProperties.WKI_IsoKey, false)));
            }
            finally
            {
                shell.OnUi(() => host.Close());
            }
        }

        [Fact]
        public void ExchangeWorkItemGivesTheMiddleRateAndShowsTheRatesDialog()
        {
            // One bid and one offer rate for the pair; the work item gives their middle, (1.08 +
            // 1.10) / 2 = 1.09.
            CurrencyTableFile.UseFresh(
                CurrencyTableFile.Rate(1, "EUR", "USD", "2024-01-01", 1.08, side: "wkGeldkurs"),
                CurrencyTableFile.Rate(2, "EUR", "USD", "2024-01-01", 1.10, side: "wkBriefkurs"));

            var exchange = shell.GetWorkItem<ISelectExchangeRateWorkItem>(EufwConstants.WorkItems.ExchangeTable);
            var rate = new ExchangeRate("Belegdatum", new DateTime(2024, 6, 1));
            // Run with two currencies and a rate object returns through OnUi without a dialog
            // being worked, so it fills the rate synchronously.
            shell.OnUi(() => exchange.Run("EUR", "USD", rate));
            Assert.Equal(1.09m, rate.Value);
            // cross over the euro from a national euro currency: USD per 1 DEM
            var crossed = new ExchangeRate("Belegdatum", new DateTime(2024, 6, 1));
            shell.OnUi(() => shell.GetWorkItem<ISelectExchangeRateWorkItem>(EufwConstants.WorkItems.ExchangeTable).Run("DEM", "USD", crossed));
            // The dollar's euro rate is divided by the mark's fixed rate and rounded to six
            // places: 1.09 / 1.95583.
            Assert.Equal(Math.Round(1.09m / 1.95583m, 6), crossed.Value);

            // Run without arguments shows the rates dialog instead. Its grid lists the two stored
            // rows, not counting the empty new row at the end.
            var dialogItem = shell.GetWorkItem<WorkItem>(EufwConstants.WorkItems.ExchangeTable);
            IAsyncResult running = shell.Start(() => dialogItem.Run());
            Form dialog = shell.WaitForForm("RatesDialog", running);
            int rows = shell.OnUi(() => ShellFixture.Find<DataGridView>(dialog, "gridKurse").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
            shell.OnUi(() => ShellFixture.Find<Button>(dialog, "btnCancel").PerformClick());
            shell.Finish(running);
            Assert.Equal(2, rows);
            Assert.Equal(WorkItemStatus.Terminated, dialogItem.Status);
        }

        [Fact]
        public void SetupWorkItemKeepsTheSettingsOfTheSetupDialog()
        {
            // UseFresh returns the path of the table file, so the test can read back what the
            // setup dialog saved.
            string file = CurrencyTableFile.UseFresh();
            var setup = shell.GetWorkItem<WorkItem>(EufwConstants.WorkItems.Setup);

            IAsyncResult running = shell.Start(() => setup.Run());
            Form dialog = shell.WaitForForm("SetupDialog", running);
            shell.OnUi(() =>
            {
                ShellFixture.Find<NumericUpDown>(dialog, "numNachkomma").Value = 4;
                ShellFixture.Find<ComboBox>(dialog, "cmbBasis").SelectedItem = "CHF";
                ShellFixture.Find<Button>(dialog, "btnOk").PerformClick();
            });
            shell.Finish(running);

            // The dialog's OK writes the chosen base currency and decimal places as attributes
            // into that file.
            string saved = System.IO.File.ReadAllText(file);
            Assert.Contains("Basiswaehrung=\"CHF\"", saved);
            Assert.Contains("Nachkommastellen=\"4\"", saved);
        }

        [Fact]
        public void CurrencyComboBoxWorkItemOffersTheActiveCurrenciesAndReportsTheSelection()
        {
            CurrencyTableFile.UseFresh();
            var combo = shell.GetWorkItem<ICurrencyComboBoxWorkItem>(EufwConstants.WorkItems.CurrencyComboBox);
            var selected = new List<string>();
            // The event carries the ISO key of the currency that was chosen.
            combo.selectedItemChanged += (s, e) => selected.Add(e.Data);
            Form host = null;
            DeckWorkspace workspace = null;
            shell.OnUi(() =>
            {
                host = new Form();
                workspace = new DeckWorkspace { Dock = DockStyle.Fill };
                host.Controls.Add(workspace);
                host.Show();
                // SetSelectedItem runs in the same UI call right after Run, so the panel already
                // exists when the selection is made.
                combo.Run(workspace);
                combo.SetSelectedItem("CHF");
            });
            try
            {
                ComboBox box = shell.OnUi(() => ShellFixture.Find<ComboBox>((Control)workspace.ActiveSmartPart, "cmbCurrency"));
                string[] offered = shell.OnUi(() => box.Items.Cast<CurrencyInfo>().Select(c => c.IsoKey).ToArray());
                Assert.Contains("EUR", offered);
                Assert.Contains("USD", offered);
                Assert.DoesNotContain("DEM", offered);
                Assert.Equal("CHF", shell.OnUi(() => ((CurrencyInfo)box.SelectedItem).IsoKey));

                // an inactive currency asked for is added; the user's choice is reported
                shell.OnUi(() => combo.SetSelectedItem("DEM"));
                Assert.Equal("DEM", shell.OnUi(() => ((CurrencyInfo)box.SelectedItem).IsoKey));
                shell.OnUi(() => box.SelectedIndex = box.Items.Cast<CurrencyInfo>().ToList().FindIndex(c => c.IsoKey == "GBP"));
                // Only the last entry is checked, so events from the earlier selections made from
                // code do not matter.
                Assert.Equal("GBP", selected.Last());
            }
            finally
            {
                // Closing the host here keeps the panel from outliving a failed assert in the
                // shared shell.
                shell.OnUi(() => host.Close());
            }
        }
    }
}

using System;
using System.IO;
using Xunit;
using ActionKeys = Torderel.Ixrenex.VVpro.Globals.ActionKeys;

namespace Torderel.Ixrenex.VVpro.Launcher.Tests
{
    /// <summary>The receipt screen, opened from the receipts overview (navigation "all receipts") and saved, as a (German) user would.</summary>
    public class ReceiptScreenTests
    {
        [Fact]
        public void ReceiptsOverviewsNewReceiptLinkOpensTheReceiptScreenThatSavesTheReceipt()
        {
            VVproDatabase.EnsureCreated();
            int mandant = new Random().Next(1000, 99999);
            var program = ScreenTests.Driver(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "bin", "Torderel.Ixrenex.VVpro.Launcher.exe.config"));
            program.Culture = "de-DE";
            try
            {
                string guid = Guid.NewGuid().ToString();
                program.Start("ClientGuid=" + guid, "DataPath=/tmp/vvpro-launcher-test", "Year=2019", "Mandant=" + mandant, "Berater=4711");
                string id = VVproDatabase.Mysql("SELECT IdMandant FROM u_vsa_Mandant WHERE SddMandantGuId = '" + guid + "'");

                program.MouseClick("NavigationView", ActionKeys.Filter_Belege_Alle);
                program.Texts("BelegDarstellungView", "Neuen Beleg erfassen");
                program.Click("BelegDarstellungView", "ellNeuerBeleg");
                Assert.Contains("Sachverhalt:", program.Texts("BelegNeuView", "Sachverhalt:"));

                program.Choose("BelegNeuView", "gridcomboSachverhalt", 0);
                program.Choose("BelegNeuView", "gridcomboRefundCountry", 0);
                program.Choose("BelegNeuView", "gridcomboCurrencyDocument", 0);
                program.Type("BelegNeuView", "datetimeIssuingDate", "05.03.2019");
                program.Type("BelegNeuView", "txtReferenceNumber", "B-" + mandant);
                program.Type("BelegNeuView", "txtTaxableAmountDocument", "100,00");
                program.Type("BelegNeuView", "txtVATAmountDocument", "20,00");
                program.Click("BelegNeuView", "btnSpeichern");

                Assert.Equal("Rechnung\tAT\tEUR\t2019-03-05\t100.00\t20.00", Wait(() => VVproDatabase.Mysql(
                    "SELECT BelegArt, IdCountryISOCode, CurrencyDocument, DATE(IssuingDate), CAST(TaxableAmount AS DECIMAL(12,2)), CAST(VatAmount AS DECIMAL(12,2)) FROM u_vsa_VVBeleg WHERE IdMandant = " + id + " AND ReferenceNumber = 'B-" + mandant + "'")));
            }
            finally
            {
                program.Stop();
            }
        }

        private static string Wait(Func<string> query)
        {
            string result = query();
            for (int i = 0; i < 25 && string.IsNullOrEmpty(result); i++)
            {
                System.Threading.Thread.Sleep(200);
                result = query();
            }

            return result;
        }
    }
}

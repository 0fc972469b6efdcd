/*
 * Builds accounting data in a temp folder with IrwDatenbestand, points the launcher at it through
 * its configuration, and runs two imports from it: receipts from an account sheet and suppliers of
 * a fiscal year. Each test starts the launcher itself with a new client GUID and reads the client
 * id the program stored for that GUID. It drives the import dialog and checks the imported rows in
 * the database by that id. The folder is deleted in finally after the program has stopped.
 */
using System;
using System.IO;
using Torderel.Stubs.IRW;
using Xunit;
using ActionKeys = Torderel.Ixrenex.VVpro.Globals.ActionKeys;

namespace Torderel.Ixrenex.VVpro.Launcher.Tests
{
    /// <summary>
    /// The imports of the program, run from its screens as a (German) user would: the launcher started for a client
    /// whose accounting data (IRW stand-in) is set up in the launcher's configuration.
    /// </summary>
    public class ImportScreenTests
    {
        /// <summary>
        /// The posting on account 15760 names supplier account 700010. Ticking the posting's box
        /// lists that supplier and enables Importieren. The import then stores a receipt linked to
        /// a newly created supplier.
        /// </summary>
        [Fact]
        public void ReceiptsOverviewsAccountingLinkImportsTheTickedPostingOfAnAccountSheetAsReceiptWithItsSupplier()
        {
            VVproDatabase.EnsureCreated();
            int mandant = new Random().Next(1000, 99999);
            string irw = Path.Combine(Path.GetTempPath(), "vvpro-irw-" + Guid.NewGuid().ToString("N"));
            var buchhaltung = new IrwDatenbestand(irw);
            // The fiscal year key "20190101" ties the account, supplier and posting to the year
            // the dialog shows as 01.01.2019 - 31.12.2019.
            buchhaltung.Wirtschaftsjahr("20190101", new DateTime(2019, 1, 1), new DateTime(2019, 12, 31), 1);
            buchhaltung.Konto("20190101", "15760", "Vorsteuer EU");
            buchhaltung.Lieferant("20190101", "700010", "Hotel Lisboa " + mandant, "Rua Augusta 12", "1100-053", "Lisboa", "PT", "PT 501964843");
            // The posting's amount of 123 comes back from the database as taxable amount 123.00,
            // and its reference "R-" plus the client number identifies the receipt.
            buchhaltung.Buchung("20190101", "15760", new DateTime(2019, 3, 5), "R-" + mandant, "EUR", "700010", 123m, "S", "PT");

            // The configuration built here carries the data folder under the key IRWDataPath; the
            // culture is set before Start so the screens come up in German.
            var program = ScreenTests.Driver(ScreenTests.Configuration("Torderel.Ixrenex.VVpro.IRWDataPath", irw));
            program.Culture = "de-DE";
            try
            {
                string guid = Guid.NewGuid().ToString();
                program.Start("ClientGuid=" + guid, "DataPath=/tmp/vvpro-launcher-test", "Year=2019", "Mandant=" + mandant, "Berater=4711");
                // The id is read back by the GUID passed to Start, so later queries see only this
                // client's rows.
                string id = VVproDatabase.Mysql("SELECT IdMandant FROM u_vsa_Mandant WHERE SddMandantGuId = '" + guid + "'");

                // The receipts overview (navigation "all receipts") offers the receipts from accounting.
                program.MouseClick("NavigationView", ActionKeys.Filter_Belege_Alle);
                program.Texts("BelegDarstellungView", "Belege aus Rechnungswesen");
                Assert.True(program.Usable("BelegDarstellungView", "ellImportIRW"));
                program.Click("BelegDarstellungView", "ellImportIRW");
                Assert.NotNull(program.Texts("ImportIRWView", "01.01.2019 - 31.12.2019"));

                // Fiscal year, account sheet, read; the posting ticked by one click on its box, its supplier listed and
                // "Importieren" enabled at once (no other row clicked), taken along, imported.
                program.Choose("ImportIRWView", "extendedGridComboBox1", 0);
                program.Choose("ImportIRWView", "gridcomboKontoblatt", 0);
                program.Click("ImportIRWView", "btnAuslesen");
                Assert.Contains("R-" + mandant, program.Texts("ImportIRWView", "R-" + mandant));
                // The click lands on the row's tick box itself; the supplier and the enabled
                // button are then expected without any other row being clicked.
                program.MouseClick("ImportIRWView", "R-" + mandant, checkBox: true);
                Assert.Contains("Hotel Lisboa " + mandant, program.Texts("ImportIRWView", "Hotel Lisboa " + mandant));
                Assert.True(program.Usable("ImportIRWView", "btnImportieren"));
                // Ticking cbLieferanten takes the posting's supplier along into the import.
                program.Tick("ImportIRWView", "cbLieferanten");
                program.Click("ImportIRWView", "btnImportieren");
                Assert.Contains("Der Import ist abgeschlossen.", program.CloseMessage());

                // The expected row is origin IRW, the amount cast to two decimals, the supplier
                // name, and the VAT number "PT 501964843" stored as "501964843" without country
                // prefix and space.
                Assert.Equal("IRW\t123.00\tHotel Lisboa " + mandant + "\t501964843", VVproDatabase.Mysql(
                    "SELECT b.Herkunft, CAST(b.TaxableAmount AS DECIMAL(12,2)), s.NameFree, s.VatIdentificationNumber FROM u_vsa_VVBeleg b JOIN u_vsa_Supplier s ON s.IdSupplier = b.IdSupplier WHERE b.IdMandant = " + id + " AND b.ReferenceNumber = 'R-" + mandant + "'"));

                // Closed, the import leaves the receipts overview with the imported receipt.
                program.Click("ImportIRWView", "btnAbbrechen");
                Assert.True(program.Gone("ImportIRWView"));
                Assert.Contains("R-" + mandant, program.Texts("BelegDarstellungView", "R-" + mandant));
            }
            finally
            {
                program.Stop();
                // The folder is deleted only after Stop, once the program no longer reads it.
                Directory.Delete(irw, true);
            }
        }
    
        /// <summary>
        /// Only a supplier account is set up for the year; choosing the year lists it, and ticking
        /// its row and Importieren stores it as a supplier of the client.
        /// </summary>
        [Fact]
        public void SettingsSuppliersPageImportsTheTickedIRWSupplierAccountsAsSuppliersOfTheClient()
        {
            VVproDatabase.EnsureCreated();
            int mandant = new Random().Next(1000, 99999);
            string irw = Path.Combine(Path.GetTempPath(), "vvpro-irw-" + Guid.NewGuid().ToString("N"));
            var buchhaltung = new IrwDatenbestand(irw);
            buchhaltung.Wirtschaftsjahr("20190101", new DateTime(2019, 1, 1), new DateTime(2019, 12, 31), 1);
            buchhaltung.Lieferant("20190101", "700020", "Hôtel Paris " + mandant, "Rue de Rivoli 5", "75001", "Paris", "FR", "FR 12345678901");

            var program = ScreenTests.Driver(ScreenTests.Configuration("Torderel.Ixrenex.VVpro.IRWDataPath", irw));
            program.Culture = "de-DE";
            try
            {
                string guid = Guid.NewGuid().ToString();
                program.Start("ClientGuid=" + guid, "DataPath=/tmp/vvpro-launcher-test", "Year=2019", "Mandant=" + mandant, "Berater=4711");
                string id = VVproDatabase.Mysql("SELECT IdMandant FROM u_vsa_Mandant WHERE SddMandantGuId = '" + guid + "'");

                program.ShowSettingsPage("Lieferanten");
                Assert.NotNull(program.Texts("EinstellungenLieferantenView", "Lieferant aus Rechnungswesen importieren"));
                Assert.True(program.Usable("EinstellungenLieferantenView", "ellLieferantIRW"));
                program.Click("EinstellungenLieferantenView", "ellLieferantIRW");
                Assert.NotNull(program.Texts("ImportLieferantIRWView", "&Importieren"));

                program.Choose("ImportLieferantIRWView", "gridcomboWJ", 0);
                Assert.Contains("Hôtel Paris " + mandant, program.Texts("ImportLieferantIRWView", "Hôtel Paris " + mandant));
                program.TickRows("ImportLieferantIRWView", "gridLieferanten", "Hôtel Paris " + mandant);
                program.Click("ImportLieferantIRWView", "btnImportieren");
                // The address "Rue de Rivoli 5" is stored split into street "Rue de Rivoli" and
                // building "5", and "FR 12345678901" as country FR and number 12345678901. Wait
                // repeats the query while the row is not yet there.
                Assert.Equal("Rue de Rivoli\t5\tFR\t12345678901", Wait(() => VVproDatabase.Mysql(
                    "SELECT Street, BuildingIdentifier, CountryCode, VatIdentificationNumber FROM u_vsa_Supplier WHERE IdMandant = " + id + " AND NameFree = 'Hôtel Paris " + mandant + "'")));

                // Closing the dialog, the page lists the supplier.
                Assert.NotNull(program.CloseMessage());
                Assert.Contains("Hôtel Paris " + mandant, program.Texts("EinstellungenLieferantenView", "Hôtel Paris " + mandant));
            }
            finally
            {
                program.Stop();
                Directory.Delete(irw, true);
            }
        }

        /// <summary>
        /// Runs the query and repeats it every 200 ms while it yields null or empty, at most 25
        /// more times, about 5 s. The last result is returned either way, so an empty one fails the
        /// caller's assertion.
        /// </summary>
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

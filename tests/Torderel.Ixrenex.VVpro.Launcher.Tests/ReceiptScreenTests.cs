/*
 * UI tests for the receipt screen (BelegNeuView). Each test drives the launcher's program
 * in-process through ScreenTests' driver, under German culture and for a random client number. It
 * opens the screen from the receipts overview, fills and saves it, and checks the result either in
 * the MySQL database through VVproDatabase queries or on screen. NewReceipt fills the mandatory
 * fields, while Wait and Opened poll until a database row or an opened file arrives. Every test
 * stops its program in finally, so the next one can start.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ActionKeys = Torderel.Ixrenex.VVpro.Globals.ActionKeys;

namespace Torderel.Ixrenex.VVpro.Launcher.Tests
{
    /// <summary>The receipt screen, opened from the receipts overview (navigation "all receipts") and saved, as a (German) user would.</summary>
    public class ReceiptScreenTests
    {
        /// <summary>
        /// MySQL prints the selected columns tab-separated, and CAST prints the decimals with a
        /// point, although they were typed in German as "100,00".
        /// </summary>
        [Fact]
        public void ReceiptsOverviewsNewReceiptLinkOpensTheReceiptScreenThatSavesTheReceipt()
        {
            // The database is prepared before the program starts, and the client's row is looked
            // up by its guid only after Start.
            VVproDatabase.EnsureCreated();
            // Next's upper bound is exclusive, so numbers run from 1000 to 99998; they make
            // references such as "B-<mandant>" differ between runs that share the database.
            int mandant = new Random().Next(1000, 99999);
            var program = ScreenTests.Driver(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "bin", "Torderel.Ixrenex.VVpro.Launcher.exe.config"));
            program.Culture = "de-DE";
            try
            {
                string guid = Guid.NewGuid().ToString();
                // Start returns once the main screen is shown, or throws after the driver's
                // patience of 60 seconds.
                program.Start("ClientGuid=" + guid, "DataPath=/tmp/vvpro-launcher-test", "Year=2019", "Mandant=" + mandant, "Berater=4711");
                // The id comes back as the query's text output and is concatenated into the later
                // SQL.
                string id = VVproDatabase.Mysql("SELECT IdMandant FROM u_vsa_Mandant WHERE SddMandantGuId = '" + guid + "'");

                // The key is not a control name, so MouseClick falls through to the navigation
                // tree's node of that key.
                program.MouseClick("NavigationView", ActionKeys.Filter_Belege_Alle);
                // The returned texts are unused; the call only waits until the overview shows its
                // new-receipt link.
                program.Texts("BelegDarstellungView", "Neuen Beleg erfassen");
                // Click posts the click to the UI thread and returns after 300 ms, so the next
                // call waits for the receipt screen itself.
                program.Click("BelegDarstellungView", "ellNeuerBeleg");
                Assert.Contains("Sachverhalt:", program.Texts("BelegNeuView", "Sachverhalt:"));

                // Index 0 of each combo box gives the "Rechnung", "AT" and "EUR" that the
                // assertion expects.
                program.Choose("BelegNeuView", "gridcomboSachverhalt", 0);
                program.Choose("BelegNeuView", "gridcomboRefundCountry", 0);
                program.Choose("BelegNeuView", "gridcomboCurrencyDocument", 0);
                // Type sets the text and writes its bindings; the German date 05.03.2019 is read
                // back as DATE 2019-03-05.
                program.Type("BelegNeuView", "datetimeIssuingDate", "05.03.2019");
                program.Type("BelegNeuView", "txtReferenceNumber", "B-" + mandant);
                program.Type("BelegNeuView", "txtTaxableAmountDocument", "100,00");
                program.Type("BelegNeuView", "txtVATAmountDocument", "20,00");
                program.Click("BelegNeuView", "btnSpeichern");

                // Saving runs after the click returns, so the query is repeated while its result
                // is empty.
                Assert.Equal("Rechnung\tAT\tEUR\t2019-03-05\t100.00\t20.00", Wait(() => VVproDatabase.Mysql(
                    "SELECT BelegArt, IdCountryISOCode, CurrencyDocument, DATE(IssuingDate), CAST(TaxableAmount AS DECIMAL(12,2)), CAST(VatAmount AS DECIMAL(12,2)) FROM u_vsa_VVBeleg WHERE IdMandant = " + id + " AND ReferenceNumber = 'B-" + mandant + "'")));
            }
            finally
            {
                program.Stop();
            }
        }

        [Fact]
        public void DigitalReceiptOpensWithItsContentFromTheMenuAndStoredAgainByDoubleClickAndEnterWritesItToTheFileChosen()
        {
            // The system's opener (Mono hands a document to the xdg-open on the PATH) stands in as a script keeping a copy of the file.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "vvpro-opener-" + Guid.NewGuid().ToString("N"))).FullName;
            // Three paths live in one fresh temp folder: the opener script, the copy it leaves,
            // and the receipt file.
            string opener = Path.Combine(folder, "xdg-open"), opened = Path.Combine(folder, "opened"), jpeg = Path.Combine(folder, "Quittung.jpg");
            // The script copies to "$0.part" and then renames it, so the copy only appears at
            // `opened` once it is complete, and Opened never reads a half-written file.
            File.WriteAllText(opener, "#!/bin/sh\ncp \"$1\" \"$0.part\" && mv \"$0.part\" \"" + opened + "\"\n");
            // Without the execute bit, the script on PATH could not be run as the opener.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("chmod", "+x " + opener) { UseShellExecute = false }).WaitForExit();
            // The 2670 random bytes are only compared byte for byte, so they need not form a real
            // image.
            var content = new byte[2670];
            new Random().NextBytes(content);
            File.WriteAllBytes(jpeg, content);
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
            int mandant = new Random().Next(1000, 99999);
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out string id);
            try
            {
                NewReceipt(program, "D-" + mandant);
                program.Click("BelegNeuView", "linkDigiBelegAuswaehlen");
                // ChooseFile returns an empty string once it has typed the name and pressed the
                // open button; otherwise it returns the dialog's control list, which then shows in
                // the failure.
                Assert.Equal(string.Empty, program.ChooseFile(jpeg));
                program.Texts("BelegNeuView", "Quittung");
                // Right-clicks the row "Quittung" and clicks the menu entry keyed
                // "VVpro.Beleg.Open".
                program.ContextMenu("BelegNeuView", "gridDigiBeleg", "Quittung", "VVpro.Beleg.Open");
                // Opened deletes the copy, so each later check waits for a fresh one.
                Assert.Equal(content, Opened(opened));

                // Stored and opened again from the overview: the stored document, by a double-click.
                program.Click("BelegNeuView", "btnSpeichernSchliessen");
                Assert.True(program.Gone("BelegNeuView"));
                program.Navigate(ActionKeys.Filter_Belege_Alle, "BelegDarstellungView", "D-" + mandant);
                program.DoubleClick("BelegDarstellungView", "gridBelegUebersicht", "D-" + mandant);
                program.Texts("BelegNeuView", "Quittung");
                // Two clicks make a double-click on the stored document's grid cell.
                program.MouseClick("BelegNeuView", "Quittung", 2);
                Assert.Equal(content, Opened(opened));

                // Enter on it: written to the file chosen in the save dialog, which is opened.
                program.MouseClick("BelegNeuView", "Quittung");
                // A real key press through X11 reaches the row focused by the click before it,
                // which leads to the save dialog.
                X11Windows.Key("Return");
                Assert.Equal(string.Empty, program.ChooseFile(Path.Combine(folder, "Kopie")));
                Assert.Equal(content, Opened(opened));
                Assert.Equal(content, File.ReadAllBytes(Path.Combine(folder, "Kopie.jpg")));
            }
            finally
            {
                // PATH is restored before Stop, even when an assertion failed.
                Environment.SetEnvironmentVariable("PATH", path);
                program.Stop();
            }
        }

        [Fact]
        public void DocumentArchivesSelectionClosedWithoutADocumentOnlySaysThatNoneWasChosen()
        {
            // A fresh folder serves as the document archive, with one small file in it.
            string archive = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "vvpro-ddma-" + Guid.NewGuid().ToString("N"))).FullName;
            File.WriteAllBytes(Path.Combine(archive, "Quittung.jpg"), new byte[] { 0xFF, 0xD8, 0xFF, 0xE0 });
            VVproDatabase.EnsureCreated();
            int mandant = new Random().Next(1000, 99999);
            // Configuration saves a copy of the launcher's configuration with the archive path
            // setting added, and Driver runs the program with that copy.
            var program = ScreenTests.Driver(ScreenTests.Configuration("Torderel.Ixrenex.DDMA.ArchivePath", archive));
            program.Culture = "de-DE";
            try
            {
                // The custom configuration rules out StartGerman, so the driver is started here
                // directly.
                program.Start("ClientGuid=" + Guid.NewGuid(), "DataPath=/tmp/vvpro-launcher-test", "Year=2019", "Mandant=" + mandant, "Berater=4711");
                NewReceipt(program, "D-" + mandant);
                program.Click("BelegNeuView", "linkDigiBelegAuswaehlenDDMA");
                // The archive's selection comes up as a modal box, and CloseMessage closes it
                // without choosing anything.
                Assert.Contains("Dokumentenarchiv", program.CloseMessage());
                Assert.Contains("Es wurde kein Dokument ausgewählt.", program.Answer(DialogResult.OK));
                // With 3 seconds, Answer returns null when no further box appears, so nothing
                // beyond the one notice is shown.
                Assert.Null(program.Answer(DialogResult.OK, 3));
            }
            finally
            {
                program.Stop();
            }
        }

        /// <summary>The content of the file the opener stand-in was handed (taken away for the next), once it has come (null after 30 seconds).</summary>
        private static byte[] Opened(string file)
        {
            // At most 150 waits of 200 ms each, that is 30 seconds, for the copy to appear.
            for (int i = 0; i < 150 && !File.Exists(file); i++)
            {
                System.Threading.Thread.Sleep(200);
            }

            byte[] content = File.Exists(file) ? File.ReadAllBytes(file) : null;
            // File.Delete does not throw for a missing file, so this also runs when the copy never
            // came.
            File.Delete(file);
            return content;
        }

        /// <summary>A new receipt of the reference, opened from the receipts overview, its mandatory fields filled.</summary>
        internal static void NewReceipt(ScreenTests.ProgramDriver program, string reference)
        {
            // Navigate returns once the overview shows "Neuen Beleg erfassen".
            program.Navigate(ActionKeys.Filter_Belege_Alle, "BelegDarstellungView", "Neuen Beleg erfassen");
            program.Click("BelegDarstellungView", "ellNeuerBeleg");
            // Waits until the receipt screen shows its "Sachverhalt:" label, before any field is
            // set.
            program.Texts("BelegNeuView", "Sachverhalt:");
            // Currency and amounts are left as they are, and callers set them where needed.
            program.Choose("BelegNeuView", "gridcomboSachverhalt", 0);
            program.Choose("BelegNeuView", "gridcomboRefundCountry", 0);
            program.Type("BelegNeuView", "datetimeIssuingDate", "05.03.2019");
            program.Type("BelegNeuView", "txtReferenceNumber", reference);
        }

        /// <summary>
        /// Runs the query once, then up to 25 more times at 200 ms (about 5 seconds) while the
        /// result is null or empty; it returns the last result, which may still be empty.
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

        [Fact]
        public void ReceiptScreensSaveAndCloseStoresTheReceiptAndReturnsToTheReceiptsOverview()
        {
            int mandant = new Random().Next(1000, 99999);
            string guid = Guid.NewGuid().ToString();
            var program = ScreenTests.StartGerman(guid, mandant, out string id);
            try
            {
                NewReceipt(program, "B-" + mandant);
                program.Click("BelegNeuView", "btnSpeichernSchliessen");

                // HAVING COUNT(*) > 0 yields no row until the receipt exists, so a "0" read before
                // the save is not possible.
                Assert.Equal("1", VVproDatabase.Awaited("SELECT COUNT(*) FROM u_vsa_VVBeleg WHERE IdMandant = " + id + " AND ReferenceNumber = 'B-" + mandant + "' HAVING COUNT(*) > 0"));
                Assert.True(program.Gone("BelegNeuView"));
                // Usable checks that the overview's new-receipt link is visible and enabled after
                // the screen closed.
                Assert.True(program.Usable("BelegDarstellungView", "ellNeuerBeleg"));

                // The overview's entry lists it without a fault (the closed screen's parts answer the filter no more).
                Assert.Contains("B-" + mandant, program.Navigate(ActionKeys.Filter_Belege_Alle, "BelegDarstellungView", "B-" + mandant));
                // No message box may appear within 3 seconds of the overview being listed again.
                Assert.Null(program.Answer(DialogResult.OK, 3));
            }
            finally
            {
                program.Stop();
            }
        }

        [Fact]
        public void NewSupplierIsSavedFromTheReceiptScreenAndSaveAndNewWithAnEmptyMaskOpensAnEmptyReceipt()
        {
            int mandant = new Random().Next(1000, 99999);
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out string id);
            try
            {
                NewReceipt(program, "L-" + mandant);
                program.Click("BelegNeuView", "btnLieferantNeu");
                program.Type("BelegNeuView", "txtName", "Lieferant " + mandant);
                program.Type("BelegNeuView", "txtCity", "Wien");
                // Type does not raise Leave, so the leave handlers of the city field are run
                // explicitly before the supplier is saved.
                program.Leave("BelegNeuView", "txtCity");
                program.Click("BelegNeuView", "btnLieferantSpeichernAendern");
                Assert.Equal("Wien", VVproDatabase.Awaited("SELECT City FROM u_vsa_Supplier WHERE IdMandant = " + id + " AND NameFree = 'Lieferant " + mandant + "'"));

                // The receipt is stored with its supplier and an empty receipt is shown.
                program.Click("BelegNeuView", "btnSpeichernNeuLeer");
                // The join checks that the receipt refers to the supplier just stored, not only
                // that both rows exist.
                Assert.Equal("Lieferant " + mandant, VVproDatabase.Awaited("SELECT s.NameFree FROM u_vsa_VVBeleg b JOIN u_vsa_Supplier s ON s.IdSupplier = b.IdSupplier WHERE b.ReferenceNumber = 'L-" + mandant + "'"));
                // Shown waits until the active screen is BelegNeuView again, which is the new,
                // empty receipt.
                Assert.Equal("BelegNeuView", program.Shown("BelegNeuView"));
                Assert.Equal(string.Empty, program.Text("BelegNeuView", "txtReferenceNumber"));
            }
            finally
            {
                program.Stop();
            }
        }

        [Fact]
        public void NewReceiptShowsTheApplicantsDefaultProRataRateAndSavesIt()
        {
            int mandant = new Random().Next(1000, 99999);
            string guid = Guid.NewGuid().ToString();
            var program = ScreenTests.StartGerman(guid, mandant, out string id);
            try
            {
                // The applicant is inserted before the receipt is opened, so the new receipt can
                // take its default rate of 80.
                VVproDatabase.Mysql("INSERT INTO u_vsa_Applicant (IdMandant, NameFree, CountryCode, UseDefaultProRata, DefaultProRataValue) VALUES (" + id + ", 'Antragsteller " + mandant + "', 'DE', 1, 80)");
                NewReceipt(program, "P-" + mandant);
                Assert.True(program.Usable("BelegNeuView", "txtProRataDocument"));
                program.Click("BelegNeuView", "btnSpeichern");
                Assert.Equal("80.00", VVproDatabase.Awaited("SELECT CAST(ProRataRate AS DECIMAL(5,2)) FROM u_vsa_VVBeleg WHERE IdMandant = " + id + " AND ReferenceNumber = 'P-" + mandant + "'"));
            }
            finally
            {
                program.Stop();
            }
        }

        [Fact]
        public void AmountFrom1000TypedAndLeftWithTabIsShownGroupedAndSaved()
        {
            int mandant = new Random().Next(1000, 99999);
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out string id);
            try
            {
                NewReceipt(program, "T-" + mandant);
                // The mouse click gives the field focus, so the keys below reach it.
                program.MouseClick("BelegNeuView", "txtTaxableAmountDocument");
                // Unlike Type, which sets the text directly, real key presses and Tab let the
                // field's own formatting run when it is left.
                foreach (string key in new[] { "1", "0", "0", "0", "Tab" })
                    X11Windows.Key(key);
                // German grouping turns 1000 into "1.000,00", which is stored as 1000.00.
                Assert.Equal("1.000,00", program.Text("BelegNeuView", "txtTaxableAmountDocument"));
                program.Click("BelegNeuView", "btnSpeichern");
                Assert.Equal("1000.00", VVproDatabase.Awaited("SELECT CAST(TaxableAmount AS DECIMAL(12,2)) FROM u_vsa_VVBeleg WHERE IdMandant = " + id + " AND ReferenceNumber = 'T-" + mandant + "'"));
            }
            finally
            {
                program.Stop();
            }
        }

        [Fact]
        public void ReceiptShowsThePickedSuppliersDetailsAndOpenedAgainItsValues()
        {
            int mandant = new Random().Next(1000, 99999);
            string guid = Guid.NewGuid().ToString();
            var program = ScreenTests.StartGerman(guid, mandant, out string id);
            try
            {
                // The client is new, so the supplier inserted here is the one expected at index 0
                // of the supplier combo box.
                VVproDatabase.Mysql("INSERT INTO u_vsa_Supplier (IdMandant, NameFree, Street, PostCode, City, CountryCode, IsActive, IsFavorite) VALUES (" + id + ", 'Lieferant " + mandant + "', 'Ring 1', '1010', 'Wien', 'AT', 1, 0)");
                NewReceipt(program, "B-" + mandant);
                program.Choose("BelegNeuView", "gridcomboCurrencyDocument", "EUR");
                program.Type("BelegNeuView", "txtTaxableAmountDocument", "100,00");
                program.Choose("BelegNeuView", "gridcomboLieferanten", 0);
                // The three fields are joined with "|" so that one assertion checks them in order.
                Assert.Equal("Lieferant " + mandant + "|Ring 1|Wien", string.Join("|", new[] { "txtName", "txtStreet", "txtCity" }.Select(f => program.Text("BelegNeuView", f))));
                program.Click("BelegNeuView", "btnSpeichernSchliessen");
                Assert.True(program.Gone("BelegNeuView"));

                // Opened again from the overview: its choices and its amount as entered.
                program.Navigate(ActionKeys.Filter_Belege_Alle, "BelegDarstellungView", "B-" + mandant);
                program.DoubleClick("BelegDarstellungView", "gridBelegUebersicht", "B-" + mandant);
                program.Texts("BelegNeuView", "B-" + mandant);
                // The stored country code AT shows as "Österreich", and the amount appears again
                // in German format.
                Assert.Equal("Rechnung|Österreich|EUR|100,00", string.Join("|", new[] { "gridcomboSachverhalt", "gridcomboRefundCountry", "gridcomboCurrencyDocument", "txtTaxableAmountDocument" }.Select(f => program.Text("BelegNeuView", f))));
            }
            finally
            {
                program.Stop();
            }
        }

        [Fact]
        public void ReceiptsOverviewShownAgainListsTheReceiptsStoredMeanwhile()
        {
            int mandant = new Random().Next(1000, 99999);
            string guid = Guid.NewGuid().ToString();
            var program = ScreenTests.StartGerman(guid, mandant, out string id);
            try
            {
                // Before the insert, the overview does not list the reference.
                Assert.DoesNotContain("RE-" + mandant, program.Navigate(ActionKeys.Filter_Belege_Alle, "BelegDarstellungView", "Neuen Beleg erfassen"));
                // The receipt is written straight to the database, bypassing the program.
                VVproDatabase.Mysql("INSERT INTO u_vsa_VVBeleg (IdMandant, ReferenceNumber, IdCountryISOCode, IssuingDate) VALUES (" + id + ", 'RE-" + mandant + "', 'AT', '2019-03-01')");
                // Navigating again reloads the overview, which now lists the stored receipt.
                Assert.Contains("RE-" + mandant, program.Navigate(ActionKeys.Filter_Belege_Alle, "BelegDarstellungView", "RE-" + mandant));
            }
            finally
            {
                program.Stop();
            }
        }
    }
}

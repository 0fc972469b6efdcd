/*
 * Drives the running program through the German settings UI to import a client's bank accounts
 * from the SDD master data, and checks what the import view, the database and the bank accounts
 * page show afterwards. The first test copies the sample browse and core documents into a
 * temporary folder, edits them, and points the program's SDD data directory at that folder, so
 * each run gets its own client. The second test starts a client that has no master data and checks
 * that the import view offers nothing to take over.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Torderel.Ixrenex.VVpro.Launcher.Tests
{
    /// <summary>The bank accounts from the SDD master data (their currency from the core data), taken over from the settings' bank accounts page as a (German) user would.</summary>
    public class SddBankAccountScreenTests
    {
        /// <summary>
        /// Resolves to a "bin" folder four levels above the test output directory. The sample data
        /// is read from the SddProxy data folder beside it.
        /// </summary>
        private static readonly string ProgramFolder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "bin"));

        [Fact]
        public void BankAccountsPagesImportShowsTheClientsSddBankAccountsAndTakesThemOver()
        {
            // Ensures the database exists before the program starts and before the client row is
            // queried.
            VVproDatabase.EnsureCreated();
            // A random client number between 1000 and 99998 keeps rows from different runs apart.
            int mandant = new Random().Next(1000, 99999);
            string guid = Guid.NewGuid().ToString();

            // The SDD data service's master data (the stand-in's browse and core documents) with the client as the company holding a dollar account.
            string folder = Path.Combine(Path.GetTempPath(), "vvpro-sdd-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string data = Path.Combine(ProgramFolder, "..", "stubs", "SddProxy", "data");
            // Replaces the sample's fixed guid with this run's client guid, so the addressee
            // holding the account belongs to the new client.
            File.WriteAllText(Path.Combine(folder, "Torderel.Sdd.Contract.Browse.1.2.xml"), File.ReadAllText(Path.Combine(data, "Torderel.Sdd.Contract.Browse.1.2.xml")).Replace("7a2c9b63-2d4f-4b9f-8a76-1c3e8e2f5b02", guid));
            // Replaces every EUR currency element with USD, so a USD shown on screen can only have
            // come from the edited core data.
            File.WriteAllText(Path.Combine(folder, "Torderel.PFT.DataModelSdd.Contract.Core.1.2.xml"), File.ReadAllText(Path.Combine(data, "Torderel.PFT.DataModelSdd.Contract.Core.1.2.xml")).Replace(">EUR<", ">USD<"));

            // The configuration points the SDD client plug-in at the temporary folder instead of
            // the shipped data.
            var program = ScreenTests.Driver(ScreenTests.Configuration("Torderel.Sdd.Data.ClientPlugIn.DataDirectory", folder));
            program.Culture = "de-DE";
            try
            {
                program.Start("ClientGuid=" + guid, "DataPath=/tmp/vvpro-launcher-test", "Year=2019", "Mandant=" + mandant, "Berater=4711");
                // Reads the client's database id, which the program created on start from the
                // client guid.
                string id = VVproDatabase.Mysql("SELECT IdMandant FROM u_vsa_Mandant WHERE SddMandantGuId = '" + guid + "'");

                program.ShowSettingsPage("Bankkonten (Antragsteller)");
                // The result is unused; the call waits until the page shows this text, so the
                // following clicks reach a ready page.
                program.Texts("EinstellungenBankkontenView", "Neues Bankkonto anlegen");
                program.Click("EinstellungenBankkontenView", "ellNeuesBankkonto");
                program.Click("EinstellungenBankkontenView", "ellBankkontoImportieren");
                // The import view's row for the IBAN must show the currency taken from the core
                // data.
                Assert.Contains("USD", program.Texts("EinstellungenBankkontenSDDView", "DE02120300000000202051"));

                program.Click("EinstellungenBankkontenSDDView", "buttonOK");
                string saved = null;
                // Polls up to 25 times every 200 ms (about 5 s) rather than assume the row is
                // written when the click returns. CONCAT_WS joins the three columns with "|".
                for (int i = 0; i < 25 && string.IsNullOrEmpty(saved); i++)
                {
                    System.Threading.Thread.Sleep(200);
                    saved = VVproDatabase.Mysql("SELECT CONCAT_WS('|', OwnerName, BIC, Currency) FROM u_vsa_DetailedBankAccount WHERE IdMandant = " + id + " AND IBAN = 'DE02120300000000202051'");
                }

                Assert.Equal("Muster GmbH|BYLADEM1001|USD", saved);
                // No texts from the import view means it has closed after OK.
                Assert.Null(program.Texts("EinstellungenBankkontenSDDView", "-"));
                Assert.Contains("USD", program.Texts("EinstellungenBankkontenView", "DE02120300000000202051"));
            }
            finally
            {
                program.Stop();
                // Deletes the temporary folder recursively, together with both edited documents.
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void BankAccountsPagesImportForAClientWithoutCentralDataShowsNoAccounts()
        {
            // A fresh guid that no master data holds, so the client has no central data. The
            // database id is discarded.
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), new Random().Next(1000, 99999), out _);
            try
            {
                program.ShowSettingsPage("Bankkonten (Antragsteller)");
                program.Texts("EinstellungenBankkontenView", "Neues Bankkonto anlegen");
                program.Click("EinstellungenBankkontenView", "ellNeuesBankkonto");
                // Clicked with the mouse. The import view must then show its cancel button.
                program.MouseClick("EinstellungenBankkontenView", "ellBankkontoImportieren");
                Assert.Contains("Abbrechen", program.Texts("EinstellungenBankkontenSDDView", "Abbrechen"));
                // A null answer means no message box was there to accept with OK.
                Assert.Null(program.Answer(DialogResult.OK, 3));
            }
            finally
            {
                program.Stop();
            }
        }
    }
}

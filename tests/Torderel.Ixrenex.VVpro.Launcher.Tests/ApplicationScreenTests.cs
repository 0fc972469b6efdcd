/*
 * Drives the program's German screens to check the refund application screen end to end. Each test
 * seeds rows straight into the MySQL database through VVproDatabase, starts the program with a
 * random client number, and clicks, types and ticks named controls of named views. It then checks
 * both what the screens show and what the save wrote to the database. The client number also
 * suffixes every seeded name, such as 'Vertreter 12345', so lookups by name find only this run's
 * rows. Every test stops the program in finally, and tests that insert representatives delete them
 * there again, since those rows are not keyed by the client.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;
using ActionKeys = Torderel.Ixrenex.VVpro.Globals.ActionKeys;

namespace Torderel.Ixrenex.VVpro.Launcher.Tests
{
    /// <summary>The application screen, opened from the main screen and saved, as a (German) user would.</summary>
    public class ApplicationScreenTests
    {
        /// <summary>
        /// Saves a new application with the plain save button, then polls until its country, period
        /// and representative are stored.
        /// </summary>
        [Fact]
        public void MainScreensNewApplicationLinkOpensTheApplicationScreenThatSavesTheApplication()
        {
            VVproDatabase.EnsureCreated();
            // Next(1000, 99999) yields 1000 to 99998. The number is passed as Mandant and makes
            // seeded names unique.
            int mandant = new Random().Next(1000, 99999);
            // The representative is seeded as active before the start. Its id, read back by its
            // unique name, is both the expected last field of the saved row and the key for the
            // cleanup in finally.
            VVproDatabase.Mysql("INSERT INTO u_vsa_Representative (NameFree, City, CountryCode, IsActive) VALUES ('Vertreter " + mandant + "', 'Köln', 'DE', 1)");
            string representative = VVproDatabase.Mysql("SELECT IdRepresentative FROM u_vsa_Representative WHERE NameFree = 'Vertreter " + mandant + "'");
            // Resolves the config from the test output directory four folders up into bin.
            var program = ScreenTests.Driver(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "bin", "Torderel.Ixrenex.VVpro.Launcher.exe.config"));
            // The German culture is what the German label texts and the dd.MM.yyyy dates typed
            // below rely on.
            program.Culture = "de-DE";
            try
            {
                string guid = Guid.NewGuid().ToString();
                // The GUID is fresh per run, so the query below finds exactly the client row the
                // start stored for it.
                program.Start("ClientGuid=" + guid, "DataPath=/tmp/vvpro-launcher-test", "Year=2019", "Mandant=" + mandant, "Berater=4711");
                string id = VVproDatabase.Mysql("SELECT IdMandant FROM u_vsa_Mandant WHERE SddMandantGuId = '" + guid + "'");

                program.Click("AntragDarstellungView", "ellNeuerAntrag");
                // Texts is given the text expected on the view. Where its result is ignored below,
                // the call only makes sure the view is up before its controls are used.
                Assert.Contains("Erstattungsstaat:", program.Texts("AntragNeuView", "Erstattungsstaat:"));

                // Takes the first country entry; the assertion below expects it to be AT.
                program.Choose("AntragNeuView", "comboRefundCountry", 0);
                program.Type("AntragNeuView", "datetimeRefundPeriodStart", "01.01.2019");
                program.Type("AntragNeuView", "datetimeRefundPeriodEnd", "31.12.2019");
                // Picks the representative by its unique name, not by position.
                program.Choose("AntragNeuView", "gridcomboZustellvertreter", "Vertreter " + mandant);
                program.Click("AntragNeuView", "btnSpeichern");

                // The saved row may not be there when the click returns. The query is retried
                // every 200 ms, at most 25 times (about 5 s), until it yields a non-empty value.
                // On timeout saved stays empty and the assertion fails.
                string saved = null;
                for (int i = 0; i < 25 && string.IsNullOrEmpty(saved); i++)
                {
                    System.Threading.Thread.Sleep(200);
                    // CONCAT_WS joins the fields with '|', and DATE drops any time part. A start
                    // stored at midnight of the first of January therefore reads as 2019-01-01.
                    saved = VVproDatabase.Mysql("SELECT CONCAT_WS('|', IdCountryISOCode, DATE(RefundPeriod_Start), DATE(RefundPeriod_End), IdRepresentative) FROM u_vsa_VATRefundApplication WHERE IdMandant = " + id);
                }

                // With a representative id of 57 the expected value is
                // AT|2019-01-01|2019-12-31|57.
                Assert.Equal("AT|2019-01-01|2019-12-31|" + representative, saved);
            }
            finally
            {
                program.Stop();
                // Uses the id read before the try, so the representative is removed even when a
                // step above failed.
                VVproDatabase.Mysql("DELETE FROM u_vsa_Representative WHERE IdRepresentative = " + representative);
            }
        }

        /// <summary>
        /// Checks the applicant and representative cards and the applicant card's tooltip. It also
        /// checks that a saved application, reopened from the main screen, shows its account,
        /// representative and ticked declarations.
        /// </summary>
        [Fact]
        public void ApplicationShowsItsCardsAndKeepsItsBankAccountAndDeclarationsShownWhenOpenedFromTheMainScreen()
        {
            VVproDatabase.EnsureCreated();
            int mandant = new Random().Next(1000, 99999);
            string guid = Guid.NewGuid().ToString();
            VVproDatabase.Mysql("INSERT INTO u_vsa_Representative (NameFree, City, CountryCode, IsActive) VALUES ('Vertreter " + mandant + "', 'Köln', 'DE', 1)");
            // StartGerman returns the driver and hands back the client id through out.
            var program = ScreenTests.StartGerman(guid, mandant, out string id);
            try
            {
                // Bank account and applicant need the client id, so they are inserted after the
                // start. Both statements go to the database in one call.
                VVproDatabase.Mysql("INSERT INTO u_vsa_DetailedBankAccount (IdMandant, OwnerName, IBAN, BIC, Currency, IsActive) VALUES (" + id + ", 'Muster " + mandant + "', 'DE89370400440532013000', 'COBADEFFXXX', 'EUR', 1);" +
                    "INSERT INTO u_vsa_Applicant (IdMandant, NameFree, City, CountryCode, UseDefaultProRata) VALUES (" + id + ", 'Antragsteller " + mandant + "', 'Bonn', 'DE', 0)");
                string konto = VVproDatabase.Mysql("SELECT IdDetailedBankAccount FROM u_vsa_DetailedBankAccount WHERE IdMandant = " + id);

                // The new application's business cards: the client's applicant; the representative chosen.
                program.Click("AntragDarstellungView", "ellNeuerAntrag");
                program.Texts("AntragNeuView", "Erstattungsstaat:");
                Assert.Contains("Antragsteller " + mandant, program.Text("AntragNeuView", "bcApplicant"));

                // The pointer resting on the applicant's card: its tooltip shows the applicant, and stays shown.
                var before = X11Windows.MappedWindows().Keys.ToList();
                program.MouseClick("AntragNeuView", "bcApplicant", 0);
                // Checks ten times, 100 ms apart, that a new window titled with the applicant's
                // name is mapped, so a tooltip that vanished quickly would fail.
                for (int i = 0; i < 10; i++)
                {
                    Assert.Contains(X11Windows.MappedWindows().Where(w => !before.Contains(w.Key)), w => w.Value.StartsWith("Antragsteller " + mandant));
                    System.Threading.Thread.Sleep(100);
                }

                program.Choose("AntragNeuView", "comboRefundCountry", 0);
                program.Type("AntragNeuView", "datetimeRefundPeriodStart", "01.01.2019");
                program.Type("AntragNeuView", "datetimeRefundPeriodEnd", "31.12.2019");
                program.Choose("AntragNeuView", "gridcomboZustellvertreter", "Vertreter " + mandant);
                Assert.Contains("Köln", program.Text("AntragNeuView", "bcRepresentative"));
                // The first account entry is the only account of this fresh client, the one seeded
                // above.
                program.Choose("AntragNeuView", "gridcomboBankAccounts", 0);
                // Declarations 1 and 3 are ticked, which is the true, false, true, false pattern
                // expected after reopening.
                program.Tick("AntragNeuView", "cbErklaerung1");
                program.Tick("AntragNeuView", "cbErklaerung3");
                program.Click("AntragNeuView", "btnSpeichernSchliessen");
                // Awaited is used with queries that yield nothing until the save has landed. The
                // stored account must be the seeded one.
                Assert.Equal(konto, VVproDatabase.Awaited("SELECT IdDetailedBankAccount FROM u_vsa_VATRefundApplication WHERE IdMandant = " + id));
                // The name is read through the representative id stored on the application, so the
                // check on the reopened screen tests what was saved.
                string vertreter = VVproDatabase.Mysql("SELECT r.NameFree FROM u_vsa_Representative r JOIN u_vsa_VATRefundApplication a ON a.IdRepresentative = r.IdRepresentative WHERE a.IdMandant = " + id);

                // The main screen lists the saved application; opened from there, it shows its account (chosen in its combo),
                // representative and declarations ticked.
                program.DoubleClick("AntragDarstellungView", "gridAntragsUebersicht", "AT");
                string[] texts = program.Texts("AntragNeuView", "DE89370400440532013000");
                Assert.Contains("DE89370400440532013000", texts);
                Assert.Contains(vertreter, texts);
                // The BIC in the combo's own text shows that the account is selected there, not
                // merely listed.
                Assert.Contains("COBADEFFXXX", program.Text("AntragNeuView", "gridcomboBankAccounts"));
                // Assert.Equal compares the two sequences element by element, in the order of the
                // control names.
                Assert.Equal(new[] { true, false, true, false }, new[] { "cbErklaerung1", "cbErklaerung2", "cbErklaerung3", "cbErklaerung4" }.Select(c => program.Checked("AntragNeuView", c)));
            }
            finally
            {
                program.Stop();
                // Deleted by its unique name, because this test never reads the representative's
                // id.
                VVproDatabase.Mysql("DELETE FROM u_vsa_Representative WHERE NameFree = 'Vertreter " + mandant + "'");
            }
        }

        /// <summary>
        /// Checks the two choice dialogs of the application screen and that what is picked there
        /// joins the application.
        /// </summary>
        [Fact]
        public void ApplicationScreensLinksOpenTheChoicesOfReceiptsAndBusinessActivitiesAndTakeTheChosenOnesOver()
        {
            VVproDatabase.EnsureCreated();
            int mandant = new Random().Next(1000, 99999);
            string guid = Guid.NewGuid().ToString();
            // INSERT IGNORE skips codes that are already stored instead of failing. The three
            // levels give the tree a node 62.01 to choose below its parents.
            VVproDatabase.Mysql("INSERT IGNORE INTO u_vsa_BusinessDescription (NACECode, Bezeichnung) VALUES ('62', 'Dienstleistungen der Informationstechnologie'), ('62.0', 'Dienstleistungen der Informationstechnologie'), ('62.01', 'Programmierungstätigkeiten')");
            var program = ScreenTests.StartGerman(guid, mandant, out string id);
            try
            {
                // The receipt's country is AT, the same country that the first combo entry sets
                // below, so the choice lists it.
                VVproDatabase.Mysql("INSERT INTO u_vsa_VVBeleg (IdMandant, ReferenceNumber, IdCountryISOCode, IssuingDate) VALUES (" + id + ", 'RE-" + mandant + "', 'AT', '2019-03-01')");
                program.Click("AntragDarstellungView", "ellNeuerAntrag");
                program.Texts("AntragNeuView", "Erstattungsstaat:");
                program.Choose("AntragNeuView", "comboRefundCountry", 0);

                // The client's receipts of the refund country to choose from (the link clicked in the window sized to the
                // screen); the ticked one joins the application.
                program.Resize(1280, 1000);
                program.MouseClick("AntragNeuView", "ellAddVVBeleg");
                Assert.Contains("RE-" + mandant, program.Texts("AuswahlBelegeView", "RE-" + mandant));
                // Ticks the grid row that carries the receipt number before OK takes it over.
                program.TickRows("AuswahlBelegeView", "gridAuswahlBelege", "RE-" + mandant);
                program.Click("AuswahlBelegeView", "btnOK");
                Assert.Contains("RE-" + mandant, program.Texts("AntragNeuView", "RE-" + mandant));
                // Counts this client's receipts linked to one of its applications through
                // IdVATRefundApplication. One means the ticked receipt is stored as part of the
                // application.
                Assert.Equal("1", VVproDatabase.Mysql("SELECT COUNT(*) FROM u_vsa_VVBeleg b JOIN u_vsa_VATRefundApplication a ON a.IdVATRefundApplication = b.IdVATRefundApplication WHERE a.IdMandant = " + id));

                // The business activities to choose from; the chosen one joins the application.
                program.Click("AntragNeuView", "ellHinzufuegen");
                program.Texts("AuswahlUnternehmensaktivitätView", "OK");
                // The node is picked by its code, and the screen then lists the activity under its
                // name.
                program.ChooseNode("AuswahlUnternehmensaktivitätView", "62.01");
                program.Click("AuswahlUnternehmensaktivitätView", "btnOK");
                Assert.Contains("Programmierungstätigkeiten", program.Texts("AntragNeuView", "Programmierungstätigkeiten"));
            }
            finally
            {
                program.Stop();
            }
        }

        /// <summary>
        /// Checks that a receipt stored without an issuing date still appears in the receipts
        /// choice.
        /// </summary>
        [Fact]
        public void ApplicationScreensReceiptsChoiceListsAReceiptWithoutDate()
        {
            int mandant = new Random().Next(1000, 99999);
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out string id);
            try
            {
                // IssuingDate is left out on purpose; this is the case under test.
                VVproDatabase.Mysql("INSERT INTO u_vsa_VVBeleg (IdMandant, ReferenceNumber, IdCountryISOCode) VALUES (" + id + ", 'RE-" + mandant + "', 'AT')");
                program.Click("AntragDarstellungView", "ellNeuerAntrag");
                program.Texts("AntragNeuView", "Erstattungsstaat:");
                program.Choose("AntragNeuView", "comboRefundCountry", 0);
                program.Resize(1280, 1000);
                program.MouseClick("AntragNeuView", "ellAddVVBeleg");
                Assert.Contains("RE-" + mandant, program.Texts("AuswahlBelegeView", "RE-" + mandant));
            }
            finally
            {
                program.Stop();
            }
        }

        /// <summary>
        /// Checks that a receipt added to an application, once saved and closed, is shown again
        /// when the application is reopened.
        /// </summary>
        [Fact]
        public void ApplicationWithReceiptsAddedShowsThemWhenOpenedAgainFromTheMainScreen()
        {
            int mandant = new Random().Next(1000, 99999);
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out string id);
            try
            {
                // NewApplication picks the representative by this name, so the representative must
                // exist before that call.
                VVproDatabase.Mysql("INSERT INTO u_vsa_Representative (NameFree, City, CountryCode, IsActive) VALUES ('Vertreter " + mandant + "', 'Köln', 'DE', 1)");
                VVproDatabase.Mysql("INSERT INTO u_vsa_VVBeleg (IdMandant, ReferenceNumber, IdCountryISOCode, IssuingDate) VALUES (" + id + ", 'RE-" + mandant + "', 'AT', '2019-03-01')");
                NewApplication(program, mandant);
                program.Resize(1280, 1000);
                program.MouseClick("AntragNeuView", "ellAddVVBeleg");
                program.Texts("AuswahlBelegeView", "RE-" + mandant);
                program.TickRows("AuswahlBelegeView", "gridAuswahlBelege", "RE-" + mandant);
                program.Click("AuswahlBelegeView", "btnOK");
                program.Texts("AntragNeuView", "RE-" + mandant);
                program.Click("AntragNeuView", "btnSpeichernSchliessen");
                // Gone confirms that save and close really closed the application screen before
                // the main screen is used.
                Assert.True(program.Gone("AntragNeuView"));

                // Opened again from the main screen: the receipt added is among its receipts.
                program.Texts("AntragDarstellungView", "AT");
                program.DoubleClick("AntragDarstellungView", "gridAntragsUebersicht", "AT");
                Assert.Contains("RE-" + mandant, program.Texts("AntragNeuView", "RE-" + mandant));
            }
            finally
            {
                program.Stop();
                VVproDatabase.Mysql("DELETE FROM u_vsa_Representative WHERE NameFree = 'Vertreter " + mandant + "'");
            }
        }

        /// <summary>
        /// Checks that the receipts and packages overviews come back after save and close and list
        /// what was just saved.
        /// </summary>
        [Fact]
        public void ReceiptsAndPackagesOverviewsListWhatTheirScreensSavedAndClosed()
        {
            int mandant = new Random().Next(1000, 99999);
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out string id);
            try
            {
                ReceiptScreenTests.NewReceipt(program, "B-" + mandant);
                program.Click("BelegNeuView", "btnSpeichernSchliessen");
                // Shown must give back the receipts overview's name, that is, closing leads back
                // to that overview.
                Assert.Equal("BelegDarstellungView", program.Shown("BelegDarstellungView"));
                Assert.Contains("B-" + mandant, program.Texts("BelegDarstellungView", "B-" + mandant));

                // Navigate opens the packages overview through its action key and waits for the
                // new-package link text.
                program.Navigate(ActionKeys.Filter_Antragspakete_Alle, "AntragspaketDarstellungView", "Neues Paket erstellen");
                program.Click("AntragspaketDarstellungView", "ellNeuesPaket");
                program.Texts("AntragspaketNeuView", "Paketname:");
                program.Type("AntragspaketNeuView", "txtPaketname", "Paket " + mandant);
                program.Click("AntragspaketNeuView", "btnSpeichernSchliessen");
                Assert.Equal("AntragspaketDarstellungView", program.Shown("AntragspaketDarstellungView"));
                Assert.Contains("Paket " + mandant, program.Texts("AntragspaketDarstellungView", "Paket " + mandant));
            }
            finally
            {
                program.Stop();
            }
        }

        /// <summary>
        /// Checks that save-and-new stores the application and then shows the application screen
        /// again with empty fields.
        /// </summary>
        [Fact]
        public void ApplicationsSaveAndNewStoresTheApplicationAndOpensAnEmptyOne()
        {
            int mandant = new Random().Next(1000, 99999);
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out string id);
            try
            {
                VVproDatabase.Mysql("INSERT INTO u_vsa_Representative (NameFree, City, CountryCode, IsActive) VALUES ('Vertreter " + mandant + "', 'Köln', 'DE', 1)");
                NewApplication(program, mandant);
                program.Click("AntragNeuView", "btnSpeichernNeuLeer");
                Assert.Equal("AT", VVproDatabase.Awaited("SELECT IdCountryISOCode FROM u_vsa_VATRefundApplication WHERE IdMandant = " + id));
                Assert.Equal("AntragNeuView", program.Shown("AntragNeuView"));
                // An empty period start shows that the screen was reset, not left with the values
                // just saved.
                Assert.Equal(string.Empty, program.Text("AntragNeuView", "datetimeRefundPeriodStart"));
            }
            finally
            {
                program.Stop();
                VVproDatabase.Mysql("DELETE FROM u_vsa_Representative WHERE NameFree = 'Vertreter " + mandant + "'");
            }
        }

        /// <summary>A new application opened from the main screen, its mandatory fields filled (the representative of the number).</summary>
        private static void NewApplication(ScreenTests.ProgramDriver program, int mandant)
        {
            // Expects the main screen to be showing, and a representative named 'Vertreter ' plus
            // the number to exist, or the last Choose has nothing to match. The application screen
            // is left open and unsaved, so callers choose how to save it.
            program.Click("AntragDarstellungView", "ellNeuerAntrag");
            program.Texts("AntragNeuView", "Erstattungsstaat:");
            program.Choose("AntragNeuView", "comboRefundCountry", 0);
            program.Type("AntragNeuView", "datetimeRefundPeriodStart", "01.01.2019");
            program.Type("AntragNeuView", "datetimeRefundPeriodEnd", "31.12.2019");
            program.Choose("AntragNeuView", "gridcomboZustellvertreter", "Vertreter " + mandant);
        }
    }
}

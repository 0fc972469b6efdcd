/*
 * Opens the German settings from the new application's applicant and representative cards and from
 * its bank buttons, and checks that cancel and OK return to the application. OK must store what
 * was entered, and the application must then offer it. Other tests cover the BZSt number check,
 * the pro rata tick and the default proxy question. Start opens a new application for a fresh
 * client in a window of fixed size. FillRepresentative types one complete representative and is
 * also used by SettingsValuesScreenTests.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Torderel.Ixrenex.VVpro.Launcher.Tests
{
    /// <summary>The settings, opened from the new application's business cards and bank buttons as a (German) user would, closed back to it.</summary>
    public class SettingsScreenTests
    {
        [Fact]
        public void ApplicationsCardsOpenTheSettingsWhoseAbbrechenAndOkReturnToItOkStoringANewRepresentative()
        {
            int mandant = new Random().Next(1000, 99999);
            string guid = Guid.NewGuid().ToString();
            // Start discards the client's database id, so it is read again below by the guid.
            var program = Start(guid, mandant);
            try
            {
                string id = VVproDatabase.Mysql("SELECT IdMandant FROM u_vsa_Mandant WHERE SddMandantGuId = '" + guid + "'");
                // Both inserts run in one call, separated by a semicolon. The representative row
                // has no client column, so its name carries the client number to stay unique.
                VVproDatabase.Mysql("INSERT INTO u_vsa_Applicant (IdMandant, NameFree, CountryCode, UseDefaultProRata) VALUES (" + id + ", 'Antragsteller " + mandant + "', 'DE', 0);" +
                    "INSERT INTO u_vsa_Representative (NameFree, City, CountryCode, IsActive) VALUES ('Vertreter-alt " + mandant + "', 'Bonn', 'DE', 1)");

                // The applicant's card: the applicant page; Abbrechen returns to the application.
                program.MouseClick("AntragNeuView", "bcApplicant", 2);
                Assert.Contains("Antragsteller " + mandant, program.Texts("EinstellungAntragstellerView", "Antragsteller " + mandant));
                program.Click("EinstellungenView", "btnAbbrechen");
                Assert.Equal("AntragNeuView", program.Shown("AntragNeuView"));

                // The representative's card: the representatives page, where a new one is entered (nothing changed yet,
                // so nothing is asked); OK stores it and returns.
                program.MouseClick("AntragNeuView", "bcRepresentative", 2);
                // Waits until the page lists the inserted representative before a new one is
                // started.
                program.Texts("EinstellungZustellvertreterView", "Vertreter-alt " + mandant);
                program.Click("EinstellungZustellvertreterView", "ellNeuerZustellvertreter");
                // Nothing was changed yet, so clicking new must raise no question to answer.
                Assert.Null(program.Answer(DialogResult.No, 2));

                FillRepresentative(program, mandant);
                // The save button must be enabled once all fields are filled.
                Assert.True(program.Usable("EinstellungZustellvertreterView", "btnAendernSpeichern"));
                program.Click("EinstellungZustellvertreterView", "btnAendernSpeichern");
                program.Click("EinstellungenView", "btnOk");
                Assert.Equal("AntragNeuView", program.Shown("AntragNeuView"));
                // The street is stored without the house number. The card below shows both
                // together as "Domkloster 4".
                Assert.Equal("Domkloster\t50667\tKöln\tDE", VVproDatabase.Mysql("SELECT Street, PostCode, City, CountryCode FROM u_vsa_Representative WHERE NameFree = 'Vertreter " + mandant + "'"));

                // The application offers the new representative, whose card it shows once chosen, and the applicant's card.
                program.Choose("AntragNeuView", "gridcomboZustellvertreter", "Vertreter " + mandant);
                Assert.Equal("Vertreter " + mandant, program.Text("AntragNeuView", "gridcomboZustellvertreter"));
                Assert.Contains("Domkloster 4", program.Text("AntragNeuView", "bcRepresentative"));
                Assert.Contains("Antragsteller " + mandant, program.Text("AntragNeuView", "bcApplicant"));

                // Opened again (the page's lock was released with the settings), the page lists it.
                program.MouseClick("AntragNeuView", "bcRepresentative", 2);
                // The page must list the new representative when it is opened again.
                Assert.Contains("Vertreter " + mandant, program.Texts("EinstellungZustellvertreterView", "Vertreter " + mandant));
            }
            finally
            {
                program.Stop();
                // Representatives are not deleted with the client, so both rows are removed by
                // their unique names.
                VVproDatabase.Mysql("DELETE FROM u_vsa_Representative WHERE NameFree IN ('Vertreter " + mandant + "', 'Vertreter-alt " + mandant + "')");
            }
        }

        [Fact]
        public void RepresentativeWithAnInvalidBZStNumberIsNotTakenOverAndTheSettingsSayWhy()
        {
            int mandant = new Random().Next(1000, 99999);
            var program = Start(Guid.NewGuid().ToString(), mandant);
            try
            {
                // A new representative on the representatives page, with a BZSt number that is none, taken over.
                program.MouseClick("AntragNeuView", "bcRepresentative", 2);
                program.Texts("EinstellungZustellvertreterView", "BZSt-Nummer:");
                program.Click("EinstellungZustellvertreterView", "ellNeuerZustellvertreter");
                // Declines any question raised by starting a new representative.
                program.Answer(DialogResult.No, 2);
                FillRepresentative(program, mandant);
                // "12" is too short to be a valid BZSt number.
                program.Type("EinstellungZustellvertreterView", "txtBZStNr", "12");
                program.MouseClick("EinstellungZustellvertreterView", "btnAendernSpeichern");
                // Accepts the message box with OK and keeps its texts for the assertion below.
                string[] message = program.Answer(DialogResult.OK);

                // The field emptied again (it holds the settings open while it is invalid).
                program.Type("EinstellungZustellvertreterView", "txtBZStNr", string.Empty);

                // The settings said why, and stored nothing.
                Assert.Contains("Die BZSt-Nummer ist ungültig.", message ?? new string[0]);
                // An empty result means no row was stored under the name.
                Assert.Equal(string.Empty, VVproDatabase.Mysql("SELECT IdRepresentative FROM u_vsa_Representative WHERE NameFree = 'Vertreter " + mandant + "'"));
            }
            finally
            {
                program.Stop();
            }
        }

        [Fact]
        public void ApplicationsBankButtonsOpenTheBankAccountsPageWhereAnAccountIsEnteredByHand()
        {
            int mandant = new Random().Next(1000, 99999);
            string guid = Guid.NewGuid().ToString();
            var program = Start(guid, mandant);
            try
            {
                string id = VVproDatabase.Mysql("SELECT IdMandant FROM u_vsa_Mandant WHERE SddMandantGuId = '" + guid + "'");

                // "Neu": the bank accounts page with the entry page open for the new account.
                program.MouseClick("AntragNeuView", "btnKontoNeu");
                Assert.Contains("Bankkonten (Antragsteller)", program.Texts("EinstellungenView", "Bankkonten (Antragsteller)"));
                Assert.True(program.Usable("BankverbindungView", "txtIBAN"));
                program.Type("BankverbindungView", "txtKontoinhaber", "Muster GmbH " + mandant);
                // The IBAN is typed with spaces. Only the owner, BIC and currency are checked in
                // the database.
                program.Type("BankverbindungView", "txtIBAN", "DE89 3704 0044 0532 0130 00");
                program.Type("BankverbindungView", "txtBIC", "COBADEFFXXX");
                program.Type("BankverbindungView", "txtKontowaehrung", "EUR");
                program.Click("EinstellungenBankkontenView", "btnAendernSpeichern");
                program.Click("EinstellungenView", "btnOk");
                Assert.Equal("AntragNeuView", program.Shown("AntragNeuView"));
                // The client is new, so its only account is the one just saved and the query
                // returns a single tab-separated row.
                Assert.Equal("Muster GmbH " + mandant + "\tCOBADEFFXXX\tEUR", VVproDatabase.Mysql("SELECT OwnerName, BIC, Currency FROM u_vsa_DetailedBankAccount WHERE IdMandant = " + id));

                // The application offers the new account.
                program.Choose("AntragNeuView", "gridcomboBankAccounts", 0);
                Assert.Contains("Muster GmbH " + mandant, program.Text("AntragNeuView", "gridcomboBankAccounts"));

                // "Ändern": the bank accounts page listing it.
                program.MouseClick("AntragNeuView", "btnKontoSpeichernAendern");
                Assert.Contains("Bankkonten (Antragsteller)", program.Texts("EinstellungenView", "Bankkonten (Antragsteller)"));
                Assert.Contains("Muster GmbH " + mandant, program.Texts("EinstellungenBankkontenView", "Muster GmbH " + mandant));
            }
            finally
            {
                program.Stop();
            }
        }

        [Fact]
        public void ApplicantsProRataTickOpensTheRateField()
        {
            var program = Start(Guid.NewGuid().ToString(), new Random().Next(1000, 99999));
            try
            {
                program.ShowSettingsPage("Antragsteller");
                // The rate field stays disabled until the pro rata box is ticked.
                Assert.False(program.Usable("EinstellungAntragstellerView", "txtDefaultProRataSatz"));
                program.MouseClick("EinstellungAntragstellerView", "cbProRata");
                Assert.True(program.Checked("EinstellungAntragstellerView", "cbProRata"));
                Assert.True(program.Usable("EinstellungAntragstellerView", "txtDefaultProRataSatz"));
            }
            finally
            {
                program.Stop();
            }
        }

        [Fact]
        public void DefaultProxyAsksBeforeOverwritingATypedAddress()
        {
            var program = Start(Guid.NewGuid().ToString(), new Random().Next(1000, 99999));
            try
            {
                program.ShowSettingsPage("Netzwerkeinstellungen");
                program.Type("EinstellungenGlobalView", "txtProxyAdresse", "proxy.example.org");
                // button1 sets the default proxy. Because an address was typed, it first asks
                // whether to overwrite it.
                program.Click("EinstellungenGlobalView", "button1");
                Assert.Contains("Sollen die vorhandenen Daten überschrieben werden?", program.Answer(DialogResult.No, 3) ?? new string[0]);
                // Answering No must leave the typed address in place.
                Assert.Equal("proxy.example.org", program.Text("EinstellungenGlobalView", "txtProxyAdresse"));
            }
            finally
            {
                program.Stop();
            }
        }

        /// <summary>The program started for a new client, its window sized 1280x1000, with a new application (the main screen's link).</summary>
        private static ScreenTests.ProgramDriver Start(string guid, int mandant)
        {
            var program = ScreenTests.StartGerman(guid, mandant, out _);
            // Sizes the window before the link is clicked, so the new application's controls have
            // room.
            program.Resize(1280, 1000);
            program.Click("AntragDarstellungView", "ellNeuerAntrag");
            // Returns only once the new application shows this label.
            program.Texts("AntragNeuView", "Erstattungsstaat:");
            return program;
        }

        /// <summary>Fills the representatives page's fields of a new representative "Vertreter {mandant}".</summary>
        internal static void FillRepresentative(ScreenTests.ProgramDriver program, int mandant)
        {
            program.Type("EinstellungZustellvertreterView", "txtName", "Vertreter " + mandant);
            program.Type("EinstellungZustellvertreterView", "txtStrasse", "Domkloster");
            program.Type("EinstellungZustellvertreterView", "txtHausnummer", "4");
            program.Type("EinstellungZustellvertreterView", "txtPLZ", "50667");
            program.Type("EinstellungZustellvertreterView", "txtOrt", "Köln");
            program.Type("EinstellungZustellvertreterView", "txtUstID", "123456789");
            program.Type("EinstellungZustellvertreterView", "txtTelefonnummer", "0221 123");
            program.Type("EinstellungZustellvertreterView", "txtEmail", "vertreter@example.org");
            // Index 0 is the first country in the list, which the stored rows expect to be DE.
            program.Choose("EinstellungZustellvertreterView", "gridcomboLand", 0);
        }
    }
}

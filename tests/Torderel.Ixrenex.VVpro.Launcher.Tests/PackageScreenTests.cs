/*
 * Drives the running launcher through its package screens in the de-DE culture and checks each
 * outcome both on screen and in the database. Each test draws a random mandant number and a fresh
 * client GUID and starts the program with them, by hand in the first test and through
 * ScreenTests.StartGerman in the others. Every SQL query is scoped by the IdMandant found for that
 * start, and package names carry the mandant number, so each test's queries match only its own
 * rows. Control runs from the navigation's "all packages" entry to the overview, then to the
 * package screen, and on sending to a dialog and the messages view. Every test stops the program
 * in finally, whether it passed or not.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ActionKeys = Torderel.Ixrenex.VVpro.Globals.ActionKeys;

namespace Torderel.Ixrenex.VVpro.Launcher.Tests
{
    /// <summary>The application package screen, opened from the packages overview (navigation "all packages") and saved, as a (German) user would.</summary>
    public class PackageScreenTests
    {
        [Fact]
        public void PackagesOverviewsNewPackageLinkOpensThePackageScreenThatSavesThePackage()
        {
            // The database must exist before the program starts, because the mandant row is looked
            // up right after the start.
            VVproDatabase.EnsureCreated();
            // Random.Next's upper bound is exclusive, so the number lies in 1000..99998 and a
            // package is named like "Paket 4321".
            int mandant = new Random().Next(1000, 99999);
            // The config is taken from the bin folder four directory levels above the test's own
            // base directory.
            var program = ScreenTests.Driver(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "bin", "Torderel.Ixrenex.VVpro.Launcher.exe.config"));
            program.Culture = "de-DE";
            try
            {
                string guid = Guid.NewGuid().ToString();
                // Year=2019 fits the dates used in these tests.
                program.Start("ClientGuid=" + guid, "DataPath=/tmp/vvpro-launcher-test", "Year=2019", "Mandant=" + mandant, "Berater=4711");
                // The program is expected to have stored a mandant row under the new GUID. Its
                // IdMandant scopes every later query.
                string id = VVproDatabase.Mysql("SELECT IdMandant FROM u_vsa_Mandant WHERE SddMandantGuId = '" + guid + "'");

                program.MouseClick("NavigationView", ActionKeys.Filter_Antragspakete_Alle);
                program.Texts("AntragspaketDarstellungView", "Neues Paket erstellen");
                program.Click("AntragspaketDarstellungView", "ellNeuesPaket");
                Assert.NotNull(program.Texts("AntragspaketNeuView", "Paketname:"));

                program.Type("AntragspaketNeuView", "txtPaketname", "Paket " + mandant);
                program.Click("AntragspaketNeuView", "btnSpeichern");
                string saved = null;
                // Polls at most 25 times with 200 ms between tries, about 5 s in all. HAVING
                // COUNT(*) > 0 makes the query return no row, rather than a count of 0, while the
                // package is missing, so the empty check keeps the loop waiting.
                for (int i = 0; i < 25 && string.IsNullOrEmpty(saved); i++)
                {
                    System.Threading.Thread.Sleep(200);
                    saved = VVproDatabase.Mysql("SELECT COUNT(*) FROM u_vsa_VATRefundApplicationPackage WHERE IdMandant = " + id + " AND PaketName = 'Paket " + mandant + "' HAVING COUNT(*) > 0");
                }

                // Exactly one package of that name must exist. Two saves would give "2".
                Assert.Equal("1", saved);

                // Sent without applications, it fails its validation: the program says where the findings stand.
                program.Click("AntragspaketNeuView", "btnSenden");
                // A package with no applications fails the check, and the dialog that reports it
                // is answered with OK.
                Assert.Contains("Die Prüfung ist abgeschlossen. Das Ergebnis steht im Meldungsfenster.", program.Answer(DialogResult.OK));
            }
            finally
            {
                program.Stop();
            }
        }

        [Fact]
        public void PackageOpenedFromThePackagesOverviewIsHeadedByItsName()
        {
            int mandant = new Random().Next(1000, 99999);
            // StartGerman returns the driver and hands back the mandant's IdMandant through id.
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out string id);
            try
            {
                // The package is inserted straight into the database after the start, so the
                // overview must read it when it is navigated to.
                VVproDatabase.Mysql("INSERT INTO u_vsa_VATRefundApplicationPackage (IdMandant, PaketName) VALUES (" + id + ", 'Paket " + mandant + "')");
                program.Navigate(ActionKeys.Filter_Antragspakete_Alle, "AntragspaketDarstellungView", "Paket " + mandant);
                program.DoubleClick("AntragspaketDarstellungView", "gridPaketUebersicht", "Paket " + mandant);
                program.Texts("AntragspaketNeuView", "Paket " + mandant);
                // The package screen's panel header must show exactly the package's name.
                Assert.Equal("Paket " + mandant, program.Text("AntragspaketNeuView", "extendedCollapsiblePanel1"));
            }
            finally
            {
                program.Stop();
            }
        }

        [Fact]
        public void PackageSentWithoutApplicationsListsTheChecksFindingOnceInTheMessagesBesideTheScreens()
        {
            int mandant = new Random().Next(1000, 99999);
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out string id);
            try
            {
                program.Navigate(ActionKeys.Filter_Antragspakete_Alle, "AntragspaketDarstellungView", "Neues Paket erstellen");
                program.Click("AntragspaketDarstellungView", "ellNeuesPaket");
                program.Type("AntragspaketNeuView", "txtPaketname", "Paket " + mandant);
                program.Click("AntragspaketNeuView", "btnSpeichern");
                // The package must be saved before it is sent, because the check runs on the
                // stored package.
                Assert.NotEmpty(VVproDatabase.Awaited("SELECT IdVATRefundApplicationPackage FROM u_vsa_VATRefundApplicationPackage WHERE IdMandant = " + id + " AND PaketName = 'Paket " + mandant + "'"));

                // Sent twice: each check empties the messages before it lists its findings.
                for (int i = 0; i < 2; i++)
                {
                    program.Click("AntragspaketNeuView", "btnSenden");
                    Assert.Contains("Die Prüfung ist abgeschlossen. Das Ergebnis steht im Meldungsfenster.", program.Answer(DialogResult.OK));
                }

                // Collects the messages view's texts once the finding is shown. Only one line with
                // it may remain after two sends.
                string[] meldungen = program.Texts("MeldungenView", "Das Antragspaket enthält keine Anträge.");
                // A null result becomes an empty array, so the assertion reports a missing match
                // instead of failing on null.
                Assert.Single(meldungen ?? new string[0], t => t == "Das Antragspaket enthält keine Anträge.");
            }
            finally
            {
                program.Stop();
            }
        }

        [Fact]
        public void PackagesCheckNamesTheFieldOfEachFindingOfItsApplication()
        {
            int mandant = new Random().Next(1000, 99999);
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out string id);
            try
            {
                // An application without bank account, business activity and representative, put into a new package, which is sent.
                VVproDatabase.Mysql("INSERT INTO u_vsa_VATRefundApplication (IdMandant, IdCountryISOCode, Typ, ReferenceNumber, RefundPeriod_Start, RefundPeriod_End, Gueltig_ab, IdApplicant, IdRepresentative) VALUES (" + id + ", 'AT', 'Antrag', 'A-" + mandant + "', '2019-01-01', '2019-06-30', '2019-01-01', 0, 0)");
                program.Navigate(ActionKeys.Filter_Antragspakete_Alle, "AntragspaketDarstellungView", "Neues Paket erstellen");
                program.Click("AntragspaketDarstellungView", "ellNeuesPaket");
                program.Type("AntragspaketNeuView", "txtPaketname", "Paket " + mandant);
                // Opens the selection dialog in which the application is ticked and taken into the
                // package.
                program.Click("AntragspaketNeuView", "linkPaketHinzufuegen");
                program.Texts("AuswahlAntraegeView", "A-" + mandant);
                program.TickRows("AuswahlAntraegeView", "gridAuswahlAntraege", "A-" + mandant);
                program.Click("AuswahlAntraegeView", "btnOK");
                // The package screen must list the application before it is saved.
                program.Texts("AntragspaketNeuView", "A-" + mandant);
                program.Click("AntragspaketNeuView", "btnSpeichern");
                // Saving the package must set the application's package reference.
                Assert.NotEmpty(VVproDatabase.Awaited("SELECT IdVATRefundApplicationPackage FROM u_vsa_VATRefundApplication WHERE IdMandant = " + id + " AND IdVATRefundApplicationPackage IS NOT NULL"));
                program.Click("AntragspaketNeuView", "btnSenden");
                Assert.Contains("Die Prüfung ist abgeschlossen. Das Ergebnis steht im Meldungsfenster.", program.Answer(DialogResult.OK) ?? new string[0]);

                // Each finding is headed by the name of its field.
                const string Fehlt = ": Eine für die Übermittlung erforderliche Angabe fehlt.";
                string[] meldungen = program.Texts("MeldungenView", "Bankverbindung" + Fehlt);
                // Assert.Equal compares the sequences in order, so the findings must appear
                // exactly in this order. Fehlt.Substring(2) drops the leading ": ", which keeps
                // every finding line regardless of its field name, and null entries are skipped.
                Assert.Equal(new[] { "Bankverbindung", "Unternehmensaktivität", "Kontoinhaber", "Name Kontoinhaber", "IBAN", "BIC", "Kontowährung" }.Select(f => f + Fehlt), meldungen.Where(t => t != null && t.EndsWith(Fehlt.Substring(2))));
            }
            finally
            {
                program.Stop();
            }
        }
    }
}

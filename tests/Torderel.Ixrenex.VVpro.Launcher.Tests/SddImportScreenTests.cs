/*
 * Checks that the applicant and a new representative are filled from a client's SDD master data on
 * the German settings pages, and that OK stores them. Start copies the sample browse document into
 * a temporary folder, rewriting it so that one chosen addressee belongs to a fresh client. The
 * surname is made unique with the client number, the house number is dropped from the street, and
 * a fixed token is replaced by a tax number. It then starts the program on that folder and opens a
 * new application. ImportRepresentative opens the addressee picker and chooses a row by sending
 * keys to the screen. Each test stops the program and deletes the folder in finally.
 */
using System;
using System.IO;
using Xunit;

namespace Torderel.Ixrenex.VVpro.Launcher.Tests
{
    /// <summary>The applicant and a new representative taken over from the SDD master data on the settings' pages, as a (German) user would.</summary>
    public class SddImportScreenTests
    {
        /// <summary>
        /// Resolves to a "bin" folder four levels above the test output directory. The sample data
        /// lives in the SddProxy data folder beside it.
        /// </summary>
        private static readonly string ProgramFolder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "bin"));

        [Fact]
        public void ApplicantsImportFillsThePageFromTheClientsMasterDataAndOkStoresIt()
        {
            int mandant = new Random().Next(1000, 99999);
            string folder;
            // Start returns the folder and the client's database id through out parameters, so
            // finally can delete the folder and the query can filter by the id.
            var program = Start(mandant, out folder, out string id);
            try
            {
                program.ShowSettingsPage("Antragsteller");
                // Waits for the page's country text before the import link is clicked.
                program.Texts("EinstellungAntragstellerView", "Deutschland");
                program.Click("EinstellungAntragstellerView", "ellAntragstellerImportieren");
                // Start rewrote the surname to "Muster" plus the client number, so for 4242 the
                // imported name ends in "Muster4242".
                Assert.Contains("Max Muster" + mandant, program.Texts("EinstellungAntragstellerView", "Max Muster" + mandant));

                program.Click("EinstellungenView", "btnOk");
                Assert.Equal("AntragNeuView", program.Shown("AntragNeuView"));
                // The query prints the selected columns separated by tabs. The street has no
                // number because Start removed it.
                Assert.Equal("Max Muster" + mandant + "\tHauptstrasse\t10115\tBerlin\t+49 30 123456\tmax@example.org", VVproDatabase.Mysql("SELECT NameFree, Street, PostCode, City, TelephoneNumber, EmailAddress FROM u_vsa_Applicant WHERE IdMandant = " + id));
                // Opening the applicant's card reopens the applicant page, which must show the
                // stored e-mail address.
                program.MouseClick("AntragNeuView", "bcApplicant", 2);
                Assert.Contains("max@example.org", program.Texts("EinstellungAntragstellerView", "max@example.org"));
            }
            finally
            {
                program.Stop();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void RepresentativesImportFillsTheNewOneFromTheAddresseePickedAndOkStoresIt()
        {
            int mandant = new Random().Next(1000, 99999);
            string folder;
            var program = Start(mandant, out folder, out _);
            try
            {
                program.ShowSettingsPage("Zustellvertreter");
                program.Texts("EinstellungZustellvertreterView", "BZSt-Nummer:");
                // Home picks the first addressee in the picker, which must be this client's.
                Assert.Contains("Max Muster" + mandant, ImportRepresentative(program, "Home", "Max Muster" + mandant));

                // The imported street carries no number, so one is typed before taking the
                // representative over.
                program.Type("EinstellungZustellvertreterView", "txtHausnummer", "1");
                program.Click("EinstellungZustellvertreterView", "btnAendernSpeichern");
                program.Click("EinstellungenView", "btnOk");
                Assert.Equal("AntragNeuView", program.Shown("AntragNeuView"));
                // Filtered by name because representatives are not selected by client. The unique
                // surname keeps other runs' rows out. The tax reference number is the value Start
                // put into the master data.
                Assert.Equal("Hauptstrasse\t1\t10115\tBerlin\tDE\t1121081508150", VVproDatabase.Mysql("SELECT Street, BuildingIdentifier, PostCode, City, CountryCode, TaxReferenceNumber FROM u_vsa_Representative WHERE NameFree = 'Max Muster" + mandant + "'"));
                program.MouseClick("AntragNeuView", "bcRepresentative", 2);
                Assert.Contains("Max Muster" + mandant, program.Texts("EinstellungZustellvertreterView", "Max Muster" + mandant));
            }
            finally
            {
                program.Stop();
                Directory.Delete(folder, true);
                // Removes the stored representative by its unique name, since it is not deleted
                // with the client.
                VVproDatabase.Mysql("DELETE FROM u_vsa_Representative WHERE NameFree = 'Max Muster" + mandant + "'");
            }
        }

        [Fact]
        public void ImportsTakeTheCompanysVatIdWithoutTheCountryCodeTheFieldShowsBeforeIt()
        {
            int mandant = new Random().Next(1000, 99999);
            string folder;
            // Passes the guid of the sample company's addressee, so Start gives that record the
            // client's guid instead of the default one.
            var program = Start(mandant, out folder, out _, "7a2c9b63-2d4f-4b9f-8a76-1c3e8e2f5b02");
            try
            {
                // The client's addressee is the sample's "Muster GmbH" (DE123456789), and so is the representative's, picked last.
                program.ShowSettingsPage("Antragsteller");
                program.Texts("EinstellungAntragstellerView", "Deutschland");
                program.Click("EinstellungAntragstellerView", "ellAntragstellerImportieren");
                Assert.Contains("Muster GmbH", program.Texts("EinstellungAntragstellerView", "Muster GmbH"));
                // The field holds only the digits, because the country code is shown in front of
                // it.
                Assert.Equal("123456789", program.Text("EinstellungAntragstellerView", "txtUstID"));

                program.MouseClick("EinstellungenView", "Zustellvertreter");
                // End picks the last addressee in the picker, which is the same company.
                Assert.Contains("Muster GmbH", ImportRepresentative(program, "End", "Muster GmbH"));
                Assert.Equal("123456789", program.Text("EinstellungZustellvertreterView", "txtUstID"));
            }
            finally
            {
                program.Stop();
                Directory.Delete(folder, true);
            }
        }

        /// <summary>
        /// A new representative imported from the master data's addressee picked by the key (Home: the first, End: the last);
        /// the texts of the representatives page once the name is among them.
        /// </summary>
        private static string[] ImportRepresentative(ScreenTests.ProgramDriver program, string key, string name)
        {
            // Keys are sent to whichever window has focus, so the picker must be open and showing
            // OK before Home/End and Return are sent.
            program.Click("EinstellungZustellvertreterView", "ellNeuerZustellvertreter");
            program.Click("EinstellungZustellvertreterView", "ellZustellvertreterImportieren");
            program.Texts("BrowsingForm", "OK");
            // Home or End moves the picker's selection to the first or last row. Return confirms
            // it.
            X11Windows.Key(key);
            X11Windows.Key("Return");
            // Waits for the representatives page to show the name and returns all its texts.
            return program.Texts("EinstellungZustellvertreterView", name);
        }

        /// <summary>
        /// The program started for a new client whose master data are the sample's "Mustermann, Max" (named "Muster{mandant}",
        /// the street without its number, an ELSTER tax number) or the sample's addressee of the id given, the new application shown.
        /// </summary>
        private static ScreenTests.ProgramDriver Start(int mandant, out string folder, out string id, string addressee = "6f1b8a52-1c3e-4a8e-9f65-0b2d7d1e4a01")
        {
            // The client guid is new on every call. The folder name gets its own guid so runs
            // never share a folder.
            string guid = Guid.NewGuid().ToString();
            folder = Path.Combine(Path.GetTempPath(), "vvpro-sdd-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string data = Path.Combine(ProgramFolder, "..", "stubs", "SddProxy", "data");
            // Each replace works on the whole document: the addressee's guid becomes the client's,
            // the surname is made unique, "Hauptstrasse 1" loses its number, and the token becomes
            // the tax number the representative test expects.
            File.WriteAllText(Path.Combine(folder, "Torderel.Sdd.Contract.Browse.1.2.xml"), File.ReadAllText(Path.Combine(data, "Torderel.Sdd.Contract.Browse.1.2.xml"))
                .Replace(addressee, guid).Replace(">Mustermann<", ">Muster" + mandant + "<").Replace("Hauptstrasse 1", "Hauptstrasse").Replace("MSTRMXXX01", "1121081508150"));
            // The core document is copied unchanged, so currencies stay as in the sample.
            File.Copy(Path.Combine(data, "Torderel.PFT.DataModelSdd.Contract.Core.1.2.xml"), Path.Combine(folder, "Torderel.PFT.DataModelSdd.Contract.Core.1.2.xml"));

            VVproDatabase.EnsureCreated();
            var program = ScreenTests.Driver(ScreenTests.Configuration("Torderel.Sdd.Data.ClientPlugIn.DataDirectory", folder));
            program.Culture = "de-DE";
            try
            {
                program.Start("ClientGuid=" + guid, "DataPath=/tmp/vvpro-launcher-test", "Year=2019", "Mandant=" + mandant, "Berater=4711");
                // Reads the id the program created for the client on start, filtered by the guid.
                id = VVproDatabase.Mysql("SELECT IdMandant FROM u_vsa_Mandant WHERE SddMandantGuId = '" + guid + "'");
                // Sizes the window before the link is clicked, so the new application's controls
                // have room.
                program.Resize(1280, 1000);
                program.Click("AntragDarstellungView", "ellNeuerAntrag");
                program.Texts("AntragNeuView", "Erstattungsstaat:");
                return program;
            }
            catch
            {
                program.Stop();
                throw;
            }
        }
    }
}

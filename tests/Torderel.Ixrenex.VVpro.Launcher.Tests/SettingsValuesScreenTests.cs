/*
 * Checks the values the German settings pages store and show again: applicant country and business
 * activity, supplier details and favourite marking, representative registration status, BZSt
 * number and account id, hidden signing options, pro rata and proxy. Each test starts the program
 * for a fresh client, works through the settings, and reads the result back with Saved. Saved
 * polls the database until a row appears, because the program may write after the click returns.
 * Rows that do not belong to the client are deleted by name or key in finally.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Torderel.Ixrenex.VVpro.Launcher.Tests
{
    /// <summary>The values the settings pages store and show, entered and taken over (Übernehmen) as a (German) user does.</summary>
    public class SettingsValuesScreenTests
    {
        [Fact]
        public void ApplicantIsStoredInGermanyWithTheBusinessActivityChosen_SupplierInViennaInAustria()
        {
            int mandant = new Random().Next(1000, 99999);
            string guid = Guid.NewGuid().ToString();
            // Ensures the database exists before the program starts and the client row is queried.
            VVproDatabase.EnsureCreated();
            var program = ScreenTests.StartGerman(guid, mandant, out _);
            try
            {
                string id = VVproDatabase.Mysql("SELECT IdMandant FROM u_vsa_Mandant WHERE SddMandantGuId = '" + guid + "'");
                program.ShowSettingsPage("Antragsteller");
                // A new client's applicant page must preset Germany as the country.
                Assert.Contains("Deutschland", program.Texts("EinstellungAntragstellerView", "Deutschland"));
                program.Click("EinstellungAntragstellerView", "ellUnternehmensaktivitaet");
                program.Texts("AuswahlUnternehmensaktivitätView", "OK");
                // Picks the activity node by its code. The same code is what the applicant row
                // stores.
                program.ChooseNode("AuswahlUnternehmensaktivitätView", "62.01");
                program.Click("AuswahlUnternehmensaktivitätView", "btnOK");
                Assert.Contains("Programmierungstätigkeiten", program.Texts("EinstellungAntragstellerView", "Programmierungstätigkeiten"));

                program.MouseClick("EinstellungenView", "Lieferanten");
                program.Click("EinstellungenLieferantenView", "ellNeuerLieferant");
                program.Type("EinstellungenLieferantenView", "txtName", "Heuriger " + mandant);
                // Moves focus off the name field, so its leave handling runs before the city is
                // typed.
                program.Leave("EinstellungenLieferantenView", "txtName");
                program.Type("EinstellungenLieferantenView", "txtOrt", "Wien");
                program.Choose("EinstellungenLieferantenView", "gridcomboLand", "Österreich");
                // Takes the supplier over before OK closes the settings.
                program.Click("EinstellungenLieferantenView", "btnAendernSpeichern");
                program.Click("EinstellungenView", "btnOk");

                // CONCAT_WS over the joined applicant and supplier yields "DE|62.01|AT". Until
                // both rows exist there is no result, and Saved retries.
                Assert.Equal("DE|62.01|AT", Saved("SELECT CONCAT_WS('|', a.CountryCode, a.DefaultBusinessDescriptionList, s.CountryCode) FROM u_vsa_Applicant a JOIN u_vsa_Supplier s ON s.IdMandant = a.IdMandant WHERE a.IdMandant = " + id + " AND s.NameFree = 'Heuriger " + mandant + "'"));
            }
            finally
            {
                program.Stop();
            }
        }

        [Fact]
        public void SupplierChosenInTheGridShowsItsDetailsThatAreChangedThere_OnlyTheFavouriteBold()
        {
            int mandant = new Random().Next(1000, 99999);
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out string id);
            try
            {
                // Two active suppliers for the client. Only the second one is a favourite.
                VVproDatabase.Mysql("INSERT INTO u_vsa_Supplier (IdMandant, NameFree, Street, PostCode, City, CountryCode, VATIdentificationNumber, IsActive, IsFavorite) VALUES (" + id + ", 'Alpen " + mandant + "', 'Ring 1', '8010', 'Graz', 'AT', 'U12345678', 1, 0), (" + id + ", 'Roma " + mandant + "', 'Via Appia 2', '00178', 'Roma', 'IT', '01234567890', 1, 1)");
                program.ShowSettingsPage("Lieferanten");
                // Waits until the grid lists the suppliers.
                program.Texts("EinstellungenLieferantenView", "Alpen " + mandant);
                // The favourite must be drawn bold in the grid and the other supplier not.
                Assert.True(program.Bold("EinstellungenLieferantenView", "gridLieferanten", "Roma " + mandant));
                Assert.False(program.Bold("EinstellungenLieferantenView", "gridLieferanten", "Alpen " + mandant));

                // The supplier the grid chose on opening shows with its country, the supplier clicked then with all its details.
                Assert.Contains(program.Text("EinstellungenLieferantenView", "txtName") + "|" + program.Text("EinstellungenLieferantenView", "gridcomboLand"), new[] { "Alpen " + mandant + "|Österreich", "Roma " + mandant + "|Italien" });
                program.MouseClick("EinstellungenLieferantenView", "Alpen " + mandant);
                // Joins the six field texts and the favourite tick with "|". Checked gives a bool,
                // which is printed as "False".
                Assert.Equal("Alpen " + mandant + "|Ring 1|8010|Graz|Österreich|U12345678|False", string.Join("|", new[] { "txtName", "txtStrasse", "txtPLZ", "txtOrt", "gridcomboLand", "txtUstID" }.Select(f => program.Text("EinstellungenLieferantenView", f))) + "|" + program.Checked("EinstellungenLieferantenView", "cbFavorit"));

                // "Ändern" opens them, "Übernehmen" and OK store the change.
                program.Click("EinstellungenLieferantenView", "btnAendernSpeichern");
                Assert.True(program.Usable("EinstellungenLieferantenView", "txtOrt"));
                program.Type("EinstellungenLieferantenView", "txtOrt", "Leoben");
                program.Click("EinstellungenLieferantenView", "btnAendernSpeichern");
                program.Click("EinstellungenView", "btnOk");
                // Filters on the new city, so only the changed row matches. The values come
                // tab-separated, and 0 means not a favourite.
                Assert.Equal("Alpen " + mandant + "\tRing 1\tLeoben\tAT\t0", Saved("SELECT NameFree, Street, City, CountryCode, IsFavorite FROM u_vsa_Supplier WHERE IdMandant = " + id + " AND City = 'Leoben'"));
            }
            finally
            {
                program.Stop();
            }
        }

        [Fact]
        public void RepresentativesShowTheirRegistrationStatus()
        {
            int mandant = new Random().Next(1000, 99999);
            // Representatives have no client column, so both names carry the client number.
            VVproDatabase.Mysql("INSERT INTO u_vsa_Representative (NameFree, City, CountryCode, IsActive) VALUES ('Registriert " + mandant + "', 'Köln', 'DE', 1), ('Neu " + mandant + "', 'Bonn', 'DE', 1)");
            // GROUP_CONCAT returns the two ids as a comma list, for example "17,18", which the
            // cleanup puts into IN (...).
            string ids = VVproDatabase.Mysql("SELECT GROUP_CONCAT(IdRepresentative) FROM u_vsa_Representative WHERE NameFree IN ('Registriert " + mandant + "', 'Neu " + mandant + "')");
            // Cross-joins the registered representative with the six step keys, giving six rows
            // all with status '1'. The other representative gets no rows.
            VVproDatabase.Mysql("INSERT INTO u_vsa_BZStRegistrierungsprozess (IdRepresentative, ProzessSchrittKey, ProzessSchrittStatus) SELECT r.IdRepresentative, k.ProzessSchrittKey, '1' FROM u_vsa_Representative r, (SELECT 'Schritt1_BopRegistrierungErfolgt' ProzessSchrittKey UNION SELECT 'Schritt2_ElsterRegistrierungErfolgt' UNION SELECT 'Schritt3_ElsterBasisKontoAktiviert' UNION SELECT 'Schritt4_ErstmalligerElsterPortalLogin' UNION SELECT 'Schritt5_AntragELMA5Freischaltung' UNION SELECT 'Schritt6_ELMA5ZertifikatGeneriert') k WHERE r.NameFree = 'Registriert " + mandant + "'");
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out _);
            try
            {
                program.ShowSettingsPage("Zustellvertreter");
                // Waits until the grid lists the representatives.
                Assert.Contains("Neu " + mandant, program.Texts("EinstellungZustellvertreterView", "Neu " + mandant));
                program.Select("EinstellungZustellvertreterView", "gridRepresentatives", "Registriert " + mandant);
                // With all six steps done, the status field reads "vollständig".
                Assert.Equal("Registriert " + mandant + "|vollständig", program.Text("EinstellungZustellvertreterView", "txtName") + "|" + program.Text("EinstellungZustellvertreterView", "txtStatusRegistrierung"));
                program.Select("EinstellungZustellvertreterView", "gridRepresentatives", "Neu " + mandant);
                // With no step rows, the status field reads "unvollständig".
                Assert.Equal("unvollständig", program.Text("EinstellungZustellvertreterView", "txtStatusRegistrierung"));
            }
            finally
            {
                program.Stop();
                // Removes the step rows first, then the representatives, both by the ids collected
                // above.
                VVproDatabase.Mysql("DELETE FROM u_vsa_BZStRegistrierungsprozess WHERE IdRepresentative IN (" + ids + "); DELETE FROM u_vsa_Representative WHERE IdRepresentative IN (" + ids + ")");
            }
        }

        [Fact]
        public void RepresentativesBZStNumberAndAccountIdAreStoredAndShownAgain()
        {
            int mandant = new Random().Next(1000, 99999);
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out _);
            try
            {
                program.ShowSettingsPage("Zustellvertreter");
                program.Click("EinstellungZustellvertreterView", "ellNeuerZustellvertreter");
                // Declines any question raised by starting a new representative.
                program.Answer(DialogResult.No, 2);
                SettingsScreenTests.FillRepresentative(program, mandant);
                program.Type("EinstellungZustellvertreterView", "txtBZStNr", "123456789");
                program.Type("EinstellungZustellvertreterView", "txtAccountID", "4711");
                program.Click("EinstellungZustellvertreterView", "btnAendernSpeichern");
                program.Click("EinstellungenView", "btnOk");
                // Both values come back tab-separated from the representative's row, found by its
                // unique name.
                Assert.Equal("123456789\t4711", Saved("SELECT BZStNr, BZStAccountId FROM u_vsa_Representative WHERE NameFree = 'Vertreter " + mandant + "'"));

                program.ShowSettingsPage("Zustellvertreter");
                // Selecting the representative again in the reopened page must show both stored
                // values.
                program.Select("EinstellungZustellvertreterView", "gridRepresentatives", "Vertreter " + mandant);
                Assert.Equal("123456789|4711", program.Text("EinstellungZustellvertreterView", "txtBZStNr") + "|" + program.Text("EinstellungZustellvertreterView", "txtAccountID"));
            }
            finally
            {
                program.Stop();
                VVproDatabase.Mysql("DELETE FROM u_vsa_Representative WHERE NameFree = 'Vertreter " + mandant + "'");
            }
        }

        [Fact]
        public void HiddenSigningOptionsOfTheNetworkPageAreStoredAndShownAgain()
        {
            // GROUP_CONCAT ordered by Art lists UseDeprecatedSha1Algo before UseDeprecatedSigning,
            // so the result reads "UseDeprecatedSha1Algo=False,UseDeprecatedSigning=True".
            const string Options = "SELECT GROUP_CONCAT(CONCAT(Art, '=', Wert) ORDER BY Art) FROM u_vsa_EinstellungenGlobal WHERE Art IN ('UseDeprecatedSigning', 'UseDeprecatedSha1Algo')";
            VVproDatabase.EnsureCreated();
            // Deletes both options first, so the checkboxes start unticked whatever earlier runs
            // stored.
            VVproDatabase.Mysql("DELETE FROM u_vsa_EinstellungenGlobal WHERE Art IN ('UseDeprecatedSigning', 'UseDeprecatedSha1Algo')");
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), new Random().Next(1000, 99999), out _);
            try
            {
                program.ShowSettingsPage("Netzwerkeinstellungen");
                // Ctrl+Alt+F7 on the settings tree makes the hidden signing checkboxes usable.
                program.Press("EinstellungenView", "treeEinstellungen", Keys.Control | Keys.Alt | Keys.F7);
                Assert.True(program.Usable("EinstellungenGlobalView", "cbUseDeprecatedOpenSSLSigning"));
                Assert.False(program.Checked("EinstellungenGlobalView", "cbUseDeprecatedOpenSSLSigning"));
                program.Tick("EinstellungenGlobalView", "cbUseDeprecatedOpenSSLSigning");
                program.Click("EinstellungenView", "btnOk");
                // OK writes both options, including the SHA-1 option that was left unticked.
                Assert.Equal("UseDeprecatedSha1Algo=False,UseDeprecatedSigning=True", Saved(Options));

                program.ShowSettingsPage("Netzwerkeinstellungen");
                // The key combination is needed again after reopening to reach the options.
                program.Press("EinstellungenView", "treeEinstellungen", Keys.Control | Keys.Alt | Keys.F7);
                Assert.True(program.Checked("EinstellungenGlobalView", "cbUseDeprecatedOpenSSLSigning"));
                Assert.False(program.Checked("EinstellungenGlobalView", "cbUseDeprecatedSHA1Signing"));
            }
            finally
            {
                program.Stop();
            }
        }

        [Fact]
        public void ApplicantsProRataTickIsStoredAfterTheBusinessActivityDialog()
        {
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), new Random().Next(1000, 99999), out string id);
            try
            {
                program.ShowSettingsPage("Antragsteller");
                program.MouseClick("EinstellungAntragstellerView", "cbProRata");
                program.Click("EinstellungAntragstellerView", "ellUnternehmensaktivitaet");
                program.Texts("AuswahlUnternehmensaktivitätView", "OK");
                // The activity dialog is cancelled. The pro rata tick made before it must survive.
                program.Click("AuswahlUnternehmensaktivitätView", "btnAbbrechen");
                Assert.True(program.Gone("AuswahlUnternehmensaktivitätView"));
                Assert.True(program.Usable("EinstellungAntragstellerView", "txtDefaultProRataSatz"));
                program.Click("EinstellungenView", "btnOk");
                // UseDefaultProRata is read back as "1" for the ticked box.
                Assert.Equal("1", Saved("SELECT UseDefaultProRata FROM u_vsa_Applicant WHERE IdMandant = " + id));
            }
            finally
            {
                program.Stop();
            }
        }

        [Fact]
        public void ProxyTickOpensAddressAndPortAndIsStoredAfterTheDefaultProxyQuestion()
        {
            // Removes the proxy rows before the test, so the box starts unticked, and again in
            // finally, so the stored proxy does not affect later runs.
            const string DropProxy = "DELETE FROM u_vsa_EinstellungenGlobal WHERE Art IN ('UseProxy', 'ProxyAddress', 'ProxyPort')";
            VVproDatabase.EnsureCreated();
            VVproDatabase.Mysql(DropProxy);
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), new Random().Next(1000, 99999), out _);
            try
            {
                program.ShowSettingsPage("Netzwerkeinstellungen");
                program.MouseClick("EinstellungenGlobalView", "cbProxyVerwenden");
                // Ticking the box must enable both the address and the port field.
                Assert.True(program.Usable("EinstellungenGlobalView", "txtProxyAdresse") && program.Usable("EinstellungenGlobalView", "txtProxyPort"));
                program.Type("EinstellungenGlobalView", "txtProxyAdresse", "proxy.example.org");
                program.Click("EinstellungenGlobalView", "button1");
                // Answering No keeps the typed address. The proxy tick itself is still stored by
                // OK.
                Assert.Contains("Sollen die vorhandenen Daten überschrieben werden?", program.Answer(DialogResult.No, 3) ?? new string[0]);
                program.Click("EinstellungenView", "btnOk");
                Assert.Equal("True", Saved("SELECT Wert FROM u_vsa_EinstellungenGlobal WHERE Art = 'UseProxy'"));
            }
            finally
            {
                program.Stop();
                VVproDatabase.Mysql(DropProxy);
            }
        }

        /// <summary>The row the query gives once it gives one (at most 5 s).</summary>
        internal static string Saved(string query)
        {
            string saved = null;
            // Tries at most 25 times with 200 ms between tries, about 5 s. An empty result or
            // "NULL" (a NULL value printed for an aggregate over no rows) counts as not yet saved.
            for (int i = 0; i < 25 && (string.IsNullOrEmpty(saved) || saved == "NULL"); i++)
            {
                System.Threading.Thread.Sleep(200);
                saved = VVproDatabase.Mysql(query);
            }

            // Returns the last result even if it is still empty or "NULL", so the caller's
            // assertion shows what was found.
            return saved;
        }
    }
}

/*
 * Starts the program with a configuration whose LfUModus appSetting is true and checks the
 * applicant-only settings page. The BZSt number and account id typed there must land on the
 * representative that u_vsa_FixedRepresentativeForMandant links to the client. They must be shown
 * again, the number in lower case. The checklist opened from that page must store its steps for
 * that same representative. The finally block deletes the steps, the link row and the
 * representative of this client.
 */
using System;
using Xunit;

namespace Torderel.Ixrenex.VVpro.Launcher.Tests
{
    /// <summary>The settings of the company version (appSetting Torderel.Ixrenex.VVpro.LfUModus), used as a (German) user does.</summary>
    public class CompanyModeScreenTests
    {
        [Fact]
        public void ApplicantPagesBZStNumberAndAccountIdAreStoredOnTheClientsFixedRepresentativeWithItsChecklist()
        {
            int mandant = new Random().Next(1000, 99999);
            string guid = Guid.NewGuid().ToString();
            VVproDatabase.EnsureCreated();
            // The driver gets a configuration with the setting switched on instead of the bin
            // config file.
            var program = ScreenTests.Driver(ScreenTests.Configuration("Torderel.Ixrenex.VVpro.LfUModus", "true"));
            program.Culture = "de-DE";
            // Declared before the try so that finally can use it. If the start fails it stays
            // null, and the cleanup uses "0" so its SQL stays well formed.
            string id = null;
            try
            {
                program.Start("ClientGuid=" + guid, "DataPath=/tmp/vvpro-launcher-test", "Year=2019", "Mandant=" + mandant, "Berater=4711");
                id = VVproDatabase.Mysql("SELECT IdMandant FROM u_vsa_Mandant WHERE SddMandantGuId = '" + guid + "'");
                program.ShowSettingsPage("Antragsteller");
                program.Texts("EinstellungenNurAntragstellerView", "BZSt-Nummer:");
                program.Type("EinstellungenNurAntragstellerView", "txtBZStNr", "BZSt987654321");
                program.Type("EinstellungenNurAntragstellerView", "txtAccountID", "7654321");
                program.Click("EinstellungenView", "btnOk");
                // A subquery text reused in two queries to reach the client's fixed
                // representative.
                string representative = "SELECT f.IdRepresentative FROM u_vsa_FixedRepresentativeForMandant f WHERE f.IdMandant = " + id;
                // The number and the account id must both have been stored on that representative,
                // joined with '|'.
                Assert.Equal("BZSt987654321|7654321", SettingsValuesScreenTests.Saved("SELECT CONCAT_WS('|', BZStNr, BZStAccountId) FROM u_vsa_Representative WHERE IdRepresentative = (" + representative + ")"));

                // Shown again as the data layer reads a representative's BZSt number: in lower case.
                program.ShowSettingsPage("Antragsteller");
                program.Texts("EinstellungenNurAntragstellerView", "bzst987654321");
                Assert.Equal("bzst987654321|7654321", program.Text("EinstellungenNurAntragstellerView", "txtBZStNr") + "|" + program.Text("EinstellungenNurAntragstellerView", "txtAccountID"));

                // The page's registration checklist is the fixed representative's.
                program.Click("EinstellungenNurAntragstellerView", "ellCallCheckliste");
                program.Texts("RegistrierungsprozessView", "1) BOP-Anmeldeformular ausgefüllt und Unterlagen erhalten");
                program.Tick("RegistrierungsprozessView", "ecbSchritt1");
                program.Click("RegistrierungsprozessView", "btnOK");
                // Ticking step 1 must store its key for the fixed representative.
                Assert.Equal("Schritt1_BopRegistrierungErfolgt", SettingsValuesScreenTests.Saved("SELECT GROUP_CONCAT(ProzessSchrittKey) FROM u_vsa_BZStRegistrierungsprozess WHERE ProzessSchrittStatus = '1' AND IdRepresentative = (" + representative + ")"));
            }
            finally
            {
                program.Stop();
                // The steps are removed through a join on the link table. Then one multi-table
                // DELETE removes the link row and the representative together.
                VVproDatabase.Mysql("DELETE p FROM u_vsa_BZStRegistrierungsprozess p JOIN u_vsa_FixedRepresentativeForMandant f ON f.IdRepresentative = p.IdRepresentative WHERE f.IdMandant = " + (id ?? "0") + "; DELETE r, f FROM u_vsa_FixedRepresentativeForMandant f JOIN u_vsa_Representative r ON r.IdRepresentative = f.IdRepresentative WHERE f.IdMandant = " + (id ?? "0"));
            }
        }
    }
}

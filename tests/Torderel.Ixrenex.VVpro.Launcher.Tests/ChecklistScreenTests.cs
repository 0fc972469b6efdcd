/*
 * Checks the registration checklist dialog of a representative. A representative is seeded and the
 * program started in German, and the test opens the settings' representatives page, selects that
 * row and opens the checklist. It ticks step 1, confirms with OK, and then polls the database for
 * the stored steps and checks that only the settings remain shown. The finally block stops the
 * program and deletes the stored steps and the representative.
 */
using System;
using System.IO;
using Xunit;

namespace Torderel.Ixrenex.VVpro.Launcher.Tests
{
    /// <summary>The representative's BZSt registration checklist, opened from the settings' representatives page as a (German) user would: a dialog over the settings.</summary>
    public class ChecklistScreenTests
    {
        [Fact]
        public void RepresentativesPagesChecklistShowsTheStepsAndStoresTheStepsTakenOver()
        {
            VVproDatabase.EnsureCreated();
            int mandant = new Random().Next(1000, 99999);
            VVproDatabase.Mysql("INSERT INTO u_vsa_Representative (NameFree, City, CountryCode, IsActive) VALUES ('Vertreter " + mandant + "', 'Köln', 'DE', 1)");
            // The id keys both the polling query and the cleanup.
            string representative = VVproDatabase.Mysql("SELECT IdRepresentative FROM u_vsa_Representative WHERE NameFree = 'Vertreter " + mandant + "'");
            var program = ScreenTests.Driver(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "bin", "Torderel.Ixrenex.VVpro.Launcher.exe.config"));
            program.Culture = "de-DE";
            try
            {
                program.Start("ClientGuid=" + Guid.NewGuid(), "DataPath=/tmp/vvpro-launcher-test", "Year=2019", "Mandant=" + mandant, "Berater=4711");
                program.ShowSettingsPage("Zustellvertreter");
                Assert.Contains("Vertreter " + mandant, program.Texts("EinstellungZustellvertreterView", "Vertreter " + mandant));
                program.Select("EinstellungZustellvertreterView", "gridRepresentatives", "Vertreter " + mandant);
                program.Click("EinstellungZustellvertreterView", "ellCallCheckliste");

                const string step1 = "1) BOP-Anmeldeformular ausgefüllt und Unterlagen erhalten";
                Assert.Contains(step1, program.Texts("RegistrierungsprozessView", step1));
                program.Tick("RegistrierungsprozessView", "ecbSchritt1");
                program.Click("RegistrierungsprozessView", "btnOK");
                string saved = null;
                // Polls every 200 ms, at most 25 times, until a step list is stored.
                for (int i = 0; i < 25 && string.IsNullOrEmpty(saved); i++)
                {
                    System.Threading.Thread.Sleep(200);
                    saved = VVproDatabase.Mysql("SELECT GROUP_CONCAT(ProzessSchrittKey ORDER BY ProzessSchrittKey) FROM u_vsa_BZStRegistrierungsprozess WHERE IdRepresentative = " + representative + " AND ProzessSchrittStatus = '1'");
                    // GROUP_CONCAT yields NULL when no step row matches. That comes back as the
                    // text "NULL" and is mapped to null, so the loop goes on waiting.
                    saved = saved == "NULL" ? null : saved;
                }

                // Only the key of the ticked first step may be stored with status 1.
                Assert.Equal("Schritt1_BopRegistrierungErfolgt", saved);
                Assert.True(program.Gone("RegistrierungsprozessView"));
                // Called without a view name, Shown returns the view in front, which must again be
                // the settings.
                Assert.Equal("EinstellungenView", program.Shown());
            }
            finally
            {
                program.Stop();
                // One call runs both deletes, the steps keyed by the representative first.
                VVproDatabase.Mysql("DELETE FROM u_vsa_BZStRegistrierungsprozess WHERE IdRepresentative = " + representative + "; DELETE FROM u_vsa_Representative WHERE IdRepresentative = " + representative);
            }
        }
    }
}

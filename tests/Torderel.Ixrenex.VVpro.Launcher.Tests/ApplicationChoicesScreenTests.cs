/*
 * Drives the running program through ScreenTests.ProgramDriver with a German UI, clicking controls
 * by view and control name and reading their texts back. The first test adds business activities
 * through the choice dialog, on the new application view and on the applicant settings page, up to
 * the limit of fifteen. The second seeds two representatives in the database and checks that the
 * settings dialog's OK keeps the chosen representative, or none. Each test stops the program in
 * finally, and the second also deletes its seeded rows there.
 */
using System;
using Xunit;

namespace Torderel.Ixrenex.VVpro.Launcher.Tests
{
    /// <summary>The new application's business activities and representative, as a (German) user chooses them.</summary>
    public class ApplicationChoicesScreenTests
    {
        [Fact]
        public void ActivityLinksOpenTheChoiceUntilFifteenActivitiesAreListed()
        {
            // Next(1000, 99999) gives a number from 1000 to 99998 as the client number; the out
            // value is not needed here.
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), new Random().Next(1000, 99999), out _);
            try
            {
                // The application's link, then the applicant page's: the groups 01.1 (seven classes) and 01.4 (eight
                // classes), one after the other; then the link refuses.
                OnApplicationAndApplicantPage(program, (view, link) => AddFifteen(program, view, link));
            }
            finally
            {
                program.Stop();
            }
        }

        /// <summary>The activities (the view's name, its link's) of a new application, then of the applicant page opened from its card.</summary>
        internal static void OnApplicationAndApplicantPage(ScreenTests.ProgramDriver program, Action<string, string> activities)
        {
            // Opens a new application and reads the view's label, which ties the next step to the
            // view being shown. The check then runs on the view's add link, and again on the
            // applicant settings page's activity link.
            program.Click("AntragDarstellungView", "ellNeuerAntrag");
            program.Texts("AntragNeuView", "Erstattungsstaat:");
            activities("AntragNeuView", "ellHinzufuegen");
            program.ShowSettingsPage("Antragsteller");
            activities("EinstellungAntragstellerView", "ellUnternehmensaktivitaet");
        }

        private static void AddFifteen(ScreenTests.ProgramDriver program, string viewName, string linkName)
        {
            // Group 01.1 adds seven activities and group 01.4 adds eight, 7 + 8 = 15, which
            // reaches the limit exactly.
            foreach (var group in new[] { "01.1", "01.4" })
            {
                program.Click(viewName, linkName);
                // Reading the dialog's OK text before choosing ties the choice to the dialog being
                // open.
                program.Texts("AuswahlUnternehmensaktivitätView", "OK");
                program.ChooseNode("AuswahlUnternehmensaktivitätView", group);
                program.Click("AuswahlUnternehmensaktivitätView", "btnOK");
                // After OK the choice dialog must be closed.
                Assert.True(program.Gone("AuswahlUnternehmensaktivitätView"));
            }

            // An activity from the second group must now be listed in the view.
            Assert.Contains("Haltung von Schweinen", program.Texts(viewName, "Haltung von Schweinen"));
            // The sixteenth attempt shows the limit message instead of the dialog. CloseMessage
            // may return null, which becomes an empty array so the assertion fails with its own
            // message.
            program.Click(viewName, linkName);
            Assert.Contains("Sie können nur bis zu 15 Unternehmensaktivitäten angeben.", program.CloseMessage() ?? new string[0]);
            Assert.True(program.Gone("AuswahlUnternehmensaktivitätView"));
        }

        [Fact]
        public void SettingsOkKeepsTheRepresentativeChosenOrNone()
        {
            // The client number also tags the seeded representatives' names, so the cleanup
            // removes only this run's rows.
            int mandant = new Random().Next(1000, 99999);
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out _);
            try
            {
                // Two active representatives are inserted straight into the table before the new
                // application is opened.
                VVproDatabase.Mysql("INSERT INTO u_vsa_Representative (NameFree, City, CountryCode, IsActive) VALUES ('Vertreter-a " + mandant + "', 'Bonn', 'DE', 1), ('Vertreter-b " + mandant + "', 'Köln', 'DE', 1)");
                program.Click("AntragDarstellungView", "ellNeuerAntrag");
                program.Texts("AntragNeuView", "Erstattungsstaat:");

                // None chosen: after the settings' OK neither the combo nor the card shows one.
                program.MouseClick("AntragNeuView", "bcApplicant", 2);
                program.Texts("EinstellungenView", "Übernehmen");
                program.Click("EinstellungenView", "btnOk");
                // OK returns to the new application view, with the representative combo and card
                // still empty.
                Assert.Equal("AntragNeuView", program.Shown("AntragNeuView"));
                Assert.Equal(string.Empty, program.Text("AntragNeuView", "gridcomboZustellvertreter"));
                Assert.Equal(string.Empty, program.Text("AntragNeuView", "bcRepresentative"));

                // One chosen stays chosen, with its card.
                program.Choose("AntragNeuView", "gridcomboZustellvertreter", "Vertreter-b " + mandant);
                program.MouseClick("AntragNeuView", "bcApplicant", 2);
                program.Texts("EinstellungenView", "Übernehmen");
                program.Click("EinstellungenView", "btnOk");
                Assert.Equal("AntragNeuView", program.Shown("AntragNeuView"));
                Assert.Equal("Vertreter-b " + mandant, program.Text("AntragNeuView", "gridcomboZustellvertreter"));
                Assert.Contains("Köln", program.Text("AntragNeuView", "bcRepresentative"));
            }
            finally
            {
                program.Stop();
                // In LIKE, _ matches exactly one character, so the pattern removes only
                // Vertreter-a and Vertreter-b for this client number.
                VVproDatabase.Mysql("DELETE FROM u_vsa_Representative WHERE NameFree LIKE 'Vertreter-_ " + mandant + "'");
            }
        }
    }
}

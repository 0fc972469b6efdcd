using System;
using System.Linq;
using Xunit;

namespace Torderel.Ixrenex.VVpro.Launcher.Tests
{
    /// <summary>
    /// The listed business activities (and a receipt's goods descriptions) used with the keys (X key presses) and the mouse,
    /// as a (German) user does, after their choice's dialog, the list's column settings or the settings opened from a business
    /// card: Delete removes the clicked row; a double-click or Enter opens the choice on the row's code, whose OK puts the
    /// chosen one in the row's place (also with fifteen listed).
    /// </summary>
    public class NaceListKeysScreenTests
    {
        private const string Choice = "AuswahlUnternehmensaktivitätView";

        private const string Changed = "01.12,01.50,01.61,01.15,01.16,01.19,01.41,01.42,01.43,01.44,01.45,01.46,01.47,01.49";

        [Fact]
        public void ApplicationsActivitiesAreChangedInPlaceByDoubleClickOrEnterAndRemovedByDeleteAndStoredSo()
        {
            int mandant = new Random().Next(1000, 99999);
            VVproDatabase.EnsureCreated();
            VVproDatabase.Mysql("INSERT INTO u_vsa_Representative (NameFree, City, CountryCode, IsActive) VALUES ('Vertreter " + mandant + "', 'Köln', 'DE', 1)");
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out string id);
            try
            {
                program.Click("AntragDarstellungView", "ellNeuerAntrag");
                program.Texts("AntragNeuView", "Erstattungsstaat:");
                ChangeFifteen(program, "AntragNeuView", "ellHinzufuegen");
                program.Choose("AntragNeuView", "comboRefundCountry", 0);
                program.Type("AntragNeuView", "datetimeRefundPeriodStart", "01.01.2019");
                program.Type("AntragNeuView", "datetimeRefundPeriodEnd", "31.12.2019");
                program.Choose("AntragNeuView", "gridcomboZustellvertreter", "Vertreter " + mandant);
                program.Click("AntragNeuView", "btnSpeichern");
                Assert.Equal(Changed.Replace(',', ';'), VVproDatabase.Awaited("SELECT BusinessDescriptionList FROM u_vsa_VATRefundApplication WHERE IdMandant = " + id));
            }
            finally
            {
                program.Stop();
                VVproDatabase.Mysql("DELETE FROM u_vsa_Representative WHERE NameFree = 'Vertreter " + mandant + "'");
            }
        }

        [Fact]
        public void SettingsApplicantPagesActivitiesAreChangedInPlaceByDoubleClickOrEnterAndRemovedByDeleteAndStoredSo()
        {
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), new Random().Next(1000, 99999), out string id);
            try
            {
                program.ShowSettingsPage("Antragsteller");
                ChangeFifteen(program, "EinstellungAntragstellerView", "ellUnternehmensaktivitaet");
                program.Click("EinstellungenView", "btnOk");
                Assert.Equal(Changed.Replace(',', ';'), SettingsValuesScreenTests.Saved("SELECT DefaultBusinessDescriptionList FROM u_vsa_Applicant WHERE IdMandant = " + id));
            }
            finally
            {
                program.Stop();
            }
        }

        [Fact]
        public void CompanyModesApplicantPageOpensAListedActivityByDoubleClickAndTakesTheChosenOneInItsPlace()
        {
            VVproDatabase.EnsureCreated();
            var program = ScreenTests.Driver(ScreenTests.Configuration("Torderel.Ixrenex.VVpro.LfUModus", "true"));
            program.Culture = "de-DE";
            try
            {
                program.Start("ClientGuid=" + Guid.NewGuid(), "DataPath=/tmp/vvpro-launcher-test", "Year=2019", "Mandant=" + new Random().Next(1000, 99999), "Berater=4711");
                program.ShowSettingsPage("Antragsteller");
                Add(program, "EinstellungenNurAntragstellerView", "ellUnternehmensaktivitaet", "01.1");
                program.MouseClick("EinstellungenNurAntragstellerView", "01.13", 2);
                Choose(program, "01.13", "01.50");
                Assert.Equal("01.11,01.12,01.50,01.14,01.15,01.16,01.19", Codes(program, "EinstellungenNurAntragstellerView", "01.11,01.12,01.50,01.14,01.15,01.16,01.19"));
            }
            finally
            {
                program.Stop();
            }
        }

        [Fact]
        public void ActivitiesAddedAfterARemovalAreChangedAndRemovedAsTheRowChosenOnTheApplicationAndTheApplicantPage()
        {
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), new Random().Next(1000, 99999), out string id);
            try
            {
                ApplicationChoicesScreenTests.OnApplicationAndApplicantPage(program, (view, link) => ChangeAfterRemoval(program, view, link));
                program.Click("EinstellungenView", "btnOk");
                Assert.Equal("01.12;01.15", SettingsValuesScreenTests.Saved("SELECT DefaultBusinessDescriptionList FROM u_vsa_Applicant WHERE IdMandant = " + id));
            }
            finally
            {
                program.Stop();
            }
        }

        /// <summary>06 removed by a click and Delete; 07 so too after the list's column settings (its menu's "Einstellungen Liste...") ended by OK.</summary>
        [Fact]
        public void ReceiptsGoodsDescriptionIsRemovedByDeleteAlsoAfterTheListsSettings()
        {
            int mandant = new Random().Next(1000, 99999);
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out _);
            try
            {
                ReceiptScreenTests.NewReceipt(program, "D-" + mandant);
                Add(program, "BelegNeuView", "linkAddGoodsDescription", "06", "LeistungsbeschreibungView");
                Add(program, "BelegNeuView", "linkAddGoodsDescription", "01.2", "LeistungsbeschreibungView");
                Add(program, "BelegNeuView", "linkAddGoodsDescription", "07", "LeistungsbeschreibungView");
                program.Texts("BelegNeuView", "07");
                program.MouseClick("BelegNeuView", "06");
                X11Windows.Key("Delete");
                program.ContextMenu("BelegNeuView", "gridLeistungsbeschreibungen", "07", "Ixrenex.PresentationKeys.Grid.ContextMenu.Leistungsbeschreibung.Einstellungen");
                Assert.Contains("Spalteneinstellungen", program.Answer(System.Windows.Forms.DialogResult.OK, 60) ?? new string[0]);
                program.MouseClick("BelegNeuView", "07");
                X11Windows.Key("Delete");
                Assert.Equal("01.2", Codes(program, "BelegNeuView", "01.2", "06", "07"));
            }
            finally
            {
                program.Stop();
            }
        }

        /// <summary>
        /// The settings opened by a double-click on each business card, left by Abbrechen once their page is shown: meanwhile
        /// no card's tooltip is shown; then a click on a listed activity, Delete (after Down the second time) removes it.
        /// </summary>
        [Fact]
        public void ApplicationsActivitiesTakeTheKeysAndNoCardsTooltipStaysAfterTheSettingsOpenedFromTheCards()
        {
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), new Random().Next(1000, 99999), out _);
            try
            {
                program.Click("AntragDarstellungView", "ellNeuerAntrag");
                program.Texts("AntragNeuView", "Erstattungsstaat:");
                Add(program, "AntragNeuView", "ellHinzufuegen", "01.1");
                var shown = X11Windows.MappedWindows().Keys;
                foreach (var (card, page, label) in new[] { ("bcApplicant", "EinstellungAntragstellerView", "PLZ:"), ("bcRepresentative", "EinstellungZustellvertreterView", "BZSt-Nummer:") })
                {
                    program.MouseClick("AntragNeuView", card, 2);
                    program.Texts(page, label);
                    Assert.Empty(X11Windows.MappedWindows().Where(w => !shown.Contains(w.Key)).Select(w => w.Value));
                    Assert.True(program.Usable("EinstellungenView", "btnAbbrechen"));
                    program.MouseClick("EinstellungenView", "btnAbbrechen");
                    Assert.Equal("AntragNeuView", program.Shown("AntragNeuView"));
                    program.MouseClick("AntragNeuView", card == "bcApplicant" ? "01.11" : "01.12");
                    if (card == "bcRepresentative")
                        X11Windows.Key("Down");
                    X11Windows.Key("Delete");
                }

                Assert.Equal("01.12,01.14,01.15,01.16,01.19", Codes(program, "AntragNeuView", "01.12,01.14,01.15,01.16,01.19"));
            }
            finally
            {
                program.Stop();
            }
        }

        /// <summary>
        /// Fifteen listed (the groups 01.1 and 01.4); then: Abbrechen on the choice that a double-click on 01.13's text opens,
        /// OK on 01.50 on the one a double-click on its code opens, 01.61 on the one Enter opens after a click on 01.50 and Down;
        /// Delete after a click on 01.11.
        /// </summary>
        private static void ChangeFifteen(ScreenTests.ProgramDriver program, string view, string link)
        {
            program.Resize(1280, 1000);
            Add(program, view, link, "01.1");
            Add(program, view, link, "01.4");
            program.MouseClick(view, "Anbau von Gemüse und Melonen sowie Wurzeln und Knollen", 2);
            Assert.Equal("01.13", program.Text(Choice, "txtEingabe"));
            program.Click(Choice, "btnAbbrechen");
            Assert.True(program.Gone(Choice));
            program.MouseClick(view, "01.13", 2);
            Choose(program, "01.13", "01.50");
            program.MouseClick(view, "01.50");
            X11Windows.Key("Down");
            X11Windows.Key("Return");
            Choose(program, "01.14", "01.61");
            program.MouseClick(view, "01.11");
            X11Windows.Key("Delete");
            Assert.Equal(Changed, Codes(program, view, Changed));
        }

        /// <summary>01.11, 01.12, 01.13 added one by one, 01.11 removed by Delete, 01.14 added; its double-click opens the choice on it,
        /// whose OK on 01.15 takes its place; Delete on 01.13 removes it alone.</summary>
        private static void ChangeAfterRemoval(ScreenTests.ProgramDriver program, string view, string link)
        {
            foreach (var code in new[] { "01.11", "01.12", "01.13" })
            {
                Add(program, view, link, code);
            }

            program.MouseClick(view, "01.11");
            X11Windows.Key("Delete");
            Assert.Equal("01.12,01.13", Codes(program, view, "01.12,01.13"));
            Add(program, view, link, "01.14");
            program.MouseClick(view, "01.14", 2);
            Choose(program, "01.14", "01.15");
            program.MouseClick(view, "01.13");
            X11Windows.Key("Delete");
            Assert.Equal("01.12,01.15", Codes(program, view, "01.12,01.15"));
        }

        /// <summary>The node of the code chosen in the dialog (the activities' choice) that the view's link opens.</summary>
        private static void Add(ScreenTests.ProgramDriver program, string view, string link, string code, string dialog = Choice)
        {
            program.Click(view, link);
            program.Texts(dialog, "OK");
            program.ChooseNode(dialog, code);
            program.Click(dialog, "btnOK");
            Assert.True(program.Gone(dialog));
        }

        /// <summary>The choice shown on the listed code, ended with OK on the other.</summary>
        private static void Choose(ScreenTests.ProgramDriver program, string listed, string code)
        {
            program.Texts(Choice, "OK");
            Assert.Equal(listed, program.Text(Choice, "txtEingabe"));
            program.ChooseNode(Choice, code);
            program.Click(Choice, "btnOK");
            Assert.True(program.Gone(Choice));
        }

        /// <summary>The codes (of the pattern 00.00, else the given ones) the view lists, once they are the expected ones (at most 5 s).</summary>
        private static string Codes(ScreenTests.ProgramDriver program, string view, string expected, params string[] others)
        {
            string codes = null;
            for (int i = 0; i < 25 && codes != expected; i++)
            {
                System.Threading.Thread.Sleep(200);
                codes = string.Join(",", program.Texts(view, string.Empty).Where(t => others.Contains(t) || System.Text.RegularExpressions.Regex.IsMatch(t ?? string.Empty, @"^\d\d\.\d+$")));
            }

            return codes;
        }
    }
}

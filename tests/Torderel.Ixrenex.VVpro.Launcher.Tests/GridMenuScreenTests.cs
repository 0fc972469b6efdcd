/*
 * Uses the context menus of lists on the applications, receipts and settings screens and checks
 * what their entries do. ContextMenu opens the menu on a row's text, picks the entry by its
 * command key and returns the entry's caption, which the tests compare. Removals are checked
 * through Without, which keeps reading the view's texts until the removed one is gone. Message
 * boxes and dialogs that open are closed with CloseMessage and Answer.
 */
using System;
using Xunit;

namespace Torderel.Ixrenex.VVpro.Launcher.Tests
{
    /// <summary>The context menus that the views build on their lists' own command bar host, as a (German) user uses them.</summary>
    public class GridMenuScreenTests
    {
        /// <summary>
        /// One client serves both lists: first a new application's activities, then a new receipt's
        /// goods descriptions, each removed through the menu of its row.
        /// </summary>
        [Fact]
        public void ActivitiesAndGoodsDescriptionsMenusRemoveTheRowAndOpenTheListsSettingsOnce()
        {
            int mandant = new Random().Next(1000, 99999);
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out _);
            try
            {
                // The application's activities: group 01.1 listed, 01.13 removed through its row's menu; the list's settings.
                program.Click("AntragDarstellungView", "ellNeuerAntrag");
                program.Texts("AntragNeuView", "Erstattungsstaat:");
                program.Click("AntragNeuView", "ellHinzufuegen");
                program.Texts("AuswahlUnternehmensaktivitätView", "OK");
                // Choosing group 01.1 lists its classes, so 01.13 and 01.14 both appear after OK.
                program.ChooseNode("AuswahlUnternehmensaktivitätView", "01.1");
                program.Click("AuswahlUnternehmensaktivitätView", "btnOK");
                Assert.True(program.Gone("AuswahlUnternehmensaktivitätView"));
                program.Texts("AntragNeuView", "01.13");
                Assert.Equal("Unternehmensaktivität(en) entfernen", program.ContextMenu("AntragNeuView", "gridBusinessDescriptions", "01.13", "Torderel.EUVV.Nace.Remove"));
                // 01.14 stays and is the text Without waits on, while 01.13 has to disappear.
                Assert.DoesNotContain("01.13", Without(program, "AntragNeuView", "01.14", "01.13"));
                program.ContextMenu("AntragNeuView", "gridBusinessDescriptions", "01.14", "Torderel.EUVV.GridEinstellungenNACE.Open");
                Assert.Contains("Spalteneinstellungen", program.CloseMessage() ?? new string[0]);
                // A null answer within the time given means no further dialog stayed open after
                // the column settings closed.
                Assert.Null(program.Answer(System.Windows.Forms.DialogResult.OK, 3));

                // A receipt's goods description removed through its row's menu.
                ReceiptScreenTests.NewReceipt(program, "M-" + mandant);
                program.Click("BelegNeuView", "linkAddGoodsDescription");
                program.Texts("LeistungsbeschreibungView", "OK");
                program.ChooseNode("LeistungsbeschreibungView", "01.2");
                program.Type("LeistungsbeschreibungView", "txtEingabe", "01.2");
                program.Click("LeistungsbeschreibungView", "btnOK");
                Assert.True(program.Gone("LeistungsbeschreibungView"));
                program.Texts("BelegNeuView", "01.2");
                // The delete entry runs on the row of 01.2; the reference stays on screen and is
                // the kept text Without waits on.
                program.ContextMenu("BelegNeuView", "gridLeistungsbeschreibungen", "01.2", "VVpro.Leistungsbeschreibung.Delete");
                Assert.DoesNotContain("01.2", Without(program, "BelegNeuView", "M-" + mandant, "01.2"));
            }
            finally
            {
                program.Stop();
            }
        }

        [Fact]
        public void OverviewsMenuGreysAnEntryThatCannotApplyAndItRunsNothing()
        {
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), new Random().Next(1000, 99999), out _);
            try
            {
                // Nothing selected in the empty "Alle Anträge": its correction entry is greyed, clicked it runs nothing, and the program goes on.
                Assert.Equal("Korrekturantrag erstellen", program.ContextMenu("AntragDarstellungView", "gridAntragsUebersicht", "gridAntragsUebersicht", "VVpro.Antrag.CreateKorrektur"));
                // EntryEnabled reports the state of the entry that ContextMenu just picked.
                Assert.False(program.EntryEnabled);
                Assert.Null(program.Answer(System.Windows.Forms.DialogResult.OK, 3));
                // Opening a new application afterwards shows that the program still responds.
                program.Click("AntragDarstellungView", "ellNeuerAntrag");
                Assert.Contains("Erstattungsstaat:", program.Texts("AntragNeuView", "Erstattungsstaat:"));
            }
            finally
            {
                program.Stop();
            }
        }

        [Fact]
        public void OverviewsColumnSettingsEntryOpensTheListsColumnSettings()
        {
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), new Random().Next(1000, 99999), out _);
            try
            {
                Assert.Equal("Spalteneinstellungen...", program.ContextMenu("AntragDarstellungView", "gridAntragsUebersicht", "gridAntragsUebersicht", "Torderel.Framework.Windows.Controls.GridSettings"));
                Assert.Contains("Spalteneinstellungen", program.CloseMessage() ?? new string[0]);
            }
            finally
            {
                program.Stop();
            }
        }

        /// <summary>The texts of the view (showing the text kept) once the removed text is gone from them (at most 5 s).</summary>
        internal static string[] Without(ScreenTests.ProgramDriver program, string viewName, string kept, string removed)
        {
            string[] texts = program.Texts(viewName, kept);
            for (int i = 0; i < 25 && Array.IndexOf(texts, removed) >= 0; i++)
            {
                System.Threading.Thread.Sleep(200);
                texts = program.Texts(viewName, kept);
            }

            return texts;
        }
    }
}

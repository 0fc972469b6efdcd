/*
 * Adds goods descriptions to new receipts through their dialog and checks both the receipt screen
 * and the rows stored in the database. ChooseInTheDialogOfANewReceipt makes the receipt, opens the
 * dialog and picks the code's node; each test then finishes the entry and saves. It reads the
 * stored code, language and text back by the client id that StartGerman returns and by the
 * reference. The first test also reopens the saved receipt and opens the entry again by
 * double-click; the second takes the text from translation rows written to the database before
 * start.
 */
using System;
using System.Linq;
using Xunit;
using ActionKeys = Torderel.Ixrenex.VVpro.Globals.ActionKeys;

namespace Torderel.Ixrenex.VVpro.Launcher.Tests
{
    /// <summary>The goods descriptions of a receipt, chosen in their dialog from the receipt screen, as a (German) user would.</summary>
    public class GoodsDescriptionScreenTests
    {
        /// <summary>
        /// Saving with Speichern und Schließen, navigating to all receipts and double-clicking the
        /// reference opens the stored receipt again, showing that the code survived the round trip.
        /// </summary>
        [Fact]
        public void ReceiptTakesTheGoodsDescriptionChosenInTheDialogStoresItAndOpensItAgainForEditing()
        {
            int mandant = new Random().Next(1000, 99999);
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out string id);
            try
            {
                ChooseInTheDialogOfANewReceipt(program, "G-" + mandant, "01.2");
                program.Click("LeistungsbeschreibungView", "btnOK");
                Assert.Contains("Kraftstoff \u25CF Diesel", program.Texts("BelegNeuView", "Kraftstoff \u25CF Diesel"));
                program.Click("BelegNeuView", "btnSpeichernSchliessen");
                // The stored code is found through its receipt, matched on both the client id and
                // the reference, so rows left by other runs in the same database are not read.
                Assert.Equal("01.2", VVproDatabase.Awaited("SELECT g.Code FROM u_vsa_GoodsDescription g JOIN u_vsa_VVBeleg b ON b.IdVVBeleg = g.IdVVBeleg WHERE b.IdMandant = " + id + " AND b.ReferenceNumber = 'G-" + mandant + "'"));

                // Opened again, the receipt lists it; a double-click on it opens it in the dialog, whose Abbrechen adds nothing.
                program.Navigate(ActionKeys.Filter_Belege_Alle, "BelegDarstellungView", "G-" + mandant);
                program.DoubleClick("BelegDarstellungView", "gridBelegUebersicht", "G-" + mandant);
                program.Texts("BelegNeuView", "01.2");
                program.Resize(1280, 1000);
                // Two clicks on the listed code open the entry in the goods description dialog
                // with its code filled in.
                program.MouseClick("BelegNeuView", "01.2", 2);
                Assert.Contains("Abbrechen", program.Texts("LeistungsbeschreibungView", "Abbrechen"));
                Assert.Equal("01.2", program.Text("LeistungsbeschreibungView", "txtEingabe"));
                program.Click("LeistungsbeschreibungView", "button_Abbrechen");
                Assert.True(program.Gone("LeistungsbeschreibungView"));
                // Exactly one "01.2" after Abbrechen shows that cancelling added no second entry.
                Assert.Single(program.Texts("BelegNeuView", "01.2"), t => t == "01.2");
            }
            finally
            {
                program.Stop();
            }
        }

        [Fact]
        public void OtherGoodsTakeTheirTextFromTheTranslationListAndAreStoredWithItsLanguage()
        {
            // The translation rows are written before the program starts. INSERT IGNORE leaves
            // them as they are when an earlier run has already stored rows with these keys.
            VVproDatabase.EnsureCreated();
            VVproDatabase.Mysql("INSERT IGNORE INTO u_vsa_Uebersetzung (Id, IdCountryISOCode, Text) VALUES (1, 'de', 'Beratung'), (1, 'en', 'Consulting')");
            int mandant = new Random().Next(1000, 99999);
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out string id);
            try
            {
                ChooseInTheDialogOfANewReceipt(program, "U-" + mandant, "10");
                program.Type("LeistungsbeschreibungView", "txtEingabe", "10");
                program.Choose("LeistungsbeschreibungView", "gridcomboSprache", "English");
                program.Click("LeistungsbeschreibungView", "btnUebersetzungsliste");
                // The last of the texts equal to "Consulting" is selected; Last throws if the list
                // shows none.
                program.Select("UebersetzungslisteView", "gridUebersetzungslisten", program.Texts("UebersetzungslisteView", "Consulting").Last(t => t == "Consulting"));
                program.Click("UebersetzungslisteView", "btnUebernehmen");
                Assert.True(program.Gone("UebersetzungslisteView"));
                Assert.Equal("Consulting", program.Text("LeistungsbeschreibungView", "rtextErgaenzendeAngaben"));
                program.Click("LeistungsbeschreibungView", "btnOK");
                program.Texts("BelegNeuView", "Consulting");
                program.Click("BelegNeuView", "btnSpeichern");
                // The query's columns come back joined by tabs, so code 10, the chosen language en
                // and the taken text read as "10", "en", "Consulting" with a tab between each.
                Assert.Equal("10\ten\tConsulting", VVproDatabase.Awaited("SELECT g.Code, g.Language, g.AdditionalText FROM u_vsa_GoodsDescription g JOIN u_vsa_VVBeleg b ON b.IdVVBeleg = g.IdVVBeleg WHERE b.IdMandant = " + id + " AND b.ReferenceNumber = 'U-" + mandant + "'"));
            }
            finally
            {
                program.Stop();
            }
        }

        /// <summary>A new receipt of the reference, its goods description dialog opened and the code's node chosen there.</summary>
        private static void ChooseInTheDialogOfANewReceipt(ScreenTests.ProgramDriver program, string reference, string code)
        {
            ReceiptScreenTests.NewReceipt(program, reference);
            program.Click("BelegNeuView", "linkAddGoodsDescription");
            // Only the wait for the dialog's OK text is used, so the tree is shown before
            // ChooseNode picks the code.
            program.Texts("LeistungsbeschreibungView", "OK");
            program.ChooseNode("LeistungsbeschreibungView", code);
        }
    }
}

using System;
using Xunit;
using ActionKeys = Torderel.Ixrenex.VVpro.Globals.ActionKeys;

namespace Torderel.Ixrenex.VVpro.Launcher.Tests
{
    /// <summary>A receipt's listed goods description (of a stored one, of one added after a removal), opened again in its dialog and changed there, as a (German) user would.</summary>
    public class GoodsDescriptionEditScreenTests
    {
        [Fact]
        public void ListedGoodsDescriptionOpensWithItsLanguageTakesAChangedTextAndRefusesACodeAnotherRowHolds()
        {
            int mandant = new Random().Next(1000, 99999);
            string reference = "E-" + mandant;
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out string id);
            try
            {
                ReceiptScreenTests.NewReceipt(program, reference);
                AddInTheDialog(program, "10", "Messestand Aufbau", "French");
                AddInTheDialog(program, "01.2", null, null);
                program.Click("BelegNeuView", "btnSpeichernSchliessen");
                Assert.Equal("01.2||,10|fr|Messestand Aufbau", Stored(id, reference, "01.2||,10|fr|Messestand Aufbau"));

                // Opened again, the listed one shows its language; a changed text replaces the row's.
                program.Navigate(ActionKeys.Filter_Belege_Alle, "BelegDarstellungView", reference);
                program.DoubleClick("BelegDarstellungView", "gridBelegUebersicht", reference);
                program.Texts("BelegNeuView", "Messestand Aufbau");
                program.Resize(1280, 1000);
                ChangeText(program, "Messestand Aufbau", "French", "Messestand Abbau");
                Assert.Contains("Messestand Abbau", program.Texts("BelegNeuView", "Messestand Abbau"));

                // The other row given the code 10 is refused; both rows stay as they are.
                program.MouseClick("BelegNeuView", "01.2", 2);
                program.Texts("LeistungsbeschreibungView", "Abbrechen");
                Fill(program, "10", "Standmiete", "English");
                program.Click("LeistungsbeschreibungView", "btnOK");
                Assert.Contains("Die Leistungsbeschreibung ist bereits im Beleg enthalten.", program.CloseMessage());
                if (!program.Gone("LeistungsbeschreibungView"))
                    program.Click("LeistungsbeschreibungView", "button_Abbrechen");
                program.Click("BelegNeuView", "btnSpeichern");
                Assert.Equal("01.2||,10|fr|Messestand Abbau", Stored(id, reference, "01.2||,10|fr|Messestand Abbau"));
            }
            finally
            {
                program.Stop();
            }
        }

        [Fact]
        public void GoodsDescriptionAddedAfterARemovalOpensAndChangesItsOwnRow()
        {
            int mandant = new Random().Next(1000, 99999);
            string reference = "R-" + mandant;
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out string id);
            try
            {
                ReceiptScreenTests.NewReceipt(program, reference);
                AddInTheDialog(program, "10", "Messestand Aufbau", "French");
                AddInTheDialog(program, "06", null, null);
                AddInTheDialog(program, "07", null, null);
                program.ContextMenu("BelegNeuView", "gridLeistungsbeschreibungen", "Messestand Aufbau", "VVpro.Leistungsbeschreibung.Delete");
                Assert.DoesNotContain("Messestand Aufbau", GridMenuScreenTests.Without(program, "BelegNeuView", "07", "Messestand Aufbau"));
                AddInTheDialog(program, "10", "Standmiete Halle 3", "Arabic");

                // The new row's double-click opens its own values; a changed text replaces its row's alone.
                ChangeText(program, "Standmiete Halle 3", "Arabic", "Standmiete Halle 4");
                program.Click("BelegNeuView", "btnSpeichern");
                Assert.Equal("06||,07||,10|ar|Standmiete Halle 4", Stored(id, reference, "06||,07||,10|ar|Standmiete Halle 4"));
            }
            finally
            {
                program.Stop();
            }
        }

        /// <summary>The receipt's stored goods descriptions ("code|language|text", by code) once they are the expected ones (asked again for at most 5 s, as the program writes them).</summary>
        private static string Stored(string id, string reference, string expected)
        {
            string sql = "SELECT GROUP_CONCAT(CONCAT_WS('|', g.Code, g.Language, g.AdditionalText) ORDER BY g.Code) FROM u_vsa_GoodsDescription g JOIN u_vsa_VVBeleg b ON b.IdVVBeleg = g.IdVVBeleg WHERE b.IdMandant = " + id + " AND b.ReferenceNumber = '" + reference + "'";
            string rows = VVproDatabase.Mysql(sql);
            for (int i = 0; i < 25 && rows != expected; i++)
            {
                System.Threading.Thread.Sleep(200);
                rows = VVproDatabase.Mysql(sql);
            }

            return rows;
        }

        /// <summary>The listed goods description of the text opened by a double-click, shown with the language, its text changed and ended with OK.</summary>
        private static void ChangeText(ScreenTests.ProgramDriver program, string text, string language, string changedText)
        {
            program.MouseClick("BelegNeuView", text, 2);
            program.Texts("LeistungsbeschreibungView", "Abbrechen");
            Assert.Equal(language, program.Text("LeistungsbeschreibungView", "gridcomboSprache"));
            program.Type("LeistungsbeschreibungView", "rtextErgaenzendeAngaben", changedText);
            program.Click("LeistungsbeschreibungView", "btnOK");
            Assert.True(program.Gone("LeistungsbeschreibungView"));
        }

        /// <summary>The receipt's goods description dialog opened, filled and ended with OK.</summary>
        private static void AddInTheDialog(ScreenTests.ProgramDriver program, string code, string text, string language)
        {
            program.Click("BelegNeuView", "linkAddGoodsDescription");
            program.Texts("LeistungsbeschreibungView", "OK");
            Fill(program, code, text, language);
            program.Click("LeistungsbeschreibungView", "btnOK");
            Assert.True(program.Gone("LeistungsbeschreibungView"));
        }

        /// <summary>The code's node chosen in the dialog, its text and language given where there are.</summary>
        private static void Fill(ScreenTests.ProgramDriver program, string code, string text, string language)
        {
            program.ChooseNode("LeistungsbeschreibungView", code);
            program.Type("LeistungsbeschreibungView", "txtEingabe", code);
            if (text != null)
            {
                program.Type("LeistungsbeschreibungView", "rtextErgaenzendeAngaben", text);
                program.Choose("LeistungsbeschreibungView", "gridcomboSprache", language);
            }
        }
    }
}

/*
 * Drives three dialogs whose OK or finish check refuses the entry, each test with a new client and
 * the launcher started in German. Each test walks to the dialog and triggers the check. It closes
 * the message, then asserts that the dialog is still shown and still holds what was typed. A valid
 * entry or Abbrechen finally closes it. The program is stopped in finally, so a failed assertion
 * still ends the launcher.
 */
using System;
using Xunit;

namespace Torderel.Ixrenex.VVpro.Launcher.Tests
{
    /// <summary>
    /// The dialogs whose check refuses an entry (the goods description, the business activities' choice, the certificate
    /// wizard): after the message they stay open with what was entered, until it is corrected or they are cancelled.
    /// </summary>
    public class DialogCheckScreenTests
    {
        /// <summary>
        /// Two refused OKs come in a row: first code 10 without its text and language, then a text
        /// with characters not allowed. Only the third OK, with the brackets removed, closes the
        /// dialog and lists the text on the receipt.
        /// </summary>
        [Fact]
        public void GoodsDescriptionStaysOpenAfterItsMessagesUntilTheTextIsCorrected()
        {
            // The random client number, from 1000 to 99998, also forms the receipt reference (4711
            // gives "D-4711"), so runs that share a database keep their receipts apart.
            int mandant = new Random().Next(1000, 99999);
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out _);
            try
            {
                ReceiptScreenTests.NewReceipt(program, "D-" + mandant);
                program.Click("BelegNeuView", "linkAddGoodsDescription");
                // The returned texts are not used; the call only has the dialog listed with its OK
                // text before its tree is used.
                program.Texts("LeistungsbeschreibungView", "OK");
                program.ChooseNode("LeistungsbeschreibungView", "10");
                program.Type("LeistungsbeschreibungView", "txtEingabe", "10");

                // Code 10 without its text and language; then the text with characters not allowed.
                program.Click("LeistungsbeschreibungView", "btnOK");
                // CloseMessage can yield null when no message came. The empty array then makes the
                // assertion fail on the missing text rather than on a null argument.
                Assert.Contains("Bitte geben Sie die ergänzenden Angaben und ihre Sprache ein.", program.CloseMessage() ?? new string[0]);
                Assert.False(program.Gone("LeistungsbeschreibungView"));
                Assert.Equal("10", program.Text("LeistungsbeschreibungView", "txtEingabe"));
                program.Choose("LeistungsbeschreibungView", "gridcomboSprache", "English");
                program.Type("LeistungsbeschreibungView", "rtextErgaenzendeAngaben", "Stand [A] Halle 3");
                program.Click("LeistungsbeschreibungView", "btnOK");
                // Only the start of the message is compared, ordinally, because the characters it
                // names follow the colon.
                Assert.Contains(program.CloseMessage() ?? new string[0], t => t != null && t.StartsWith("Der Text „Stand [A] Halle 3“ enthält unzulässige Zeichen:", StringComparison.Ordinal));
                Assert.False(program.Gone("LeistungsbeschreibungView"));
                Assert.Equal("Stand [A] Halle 3", program.Text("LeistungsbeschreibungView", "rtextErgaenzendeAngaben"));

                program.Type("LeistungsbeschreibungView", "rtextErgaenzendeAngaben", "Stand A Halle 3");
                program.Click("LeistungsbeschreibungView", "btnOK");
                // The same text without brackets passes the check, so this time the dialog closes
                // and the receipt shows the text.
                Assert.True(program.Gone("LeistungsbeschreibungView"));
                Assert.Contains("Stand A Halle 3", program.Texts("BelegNeuView", "Stand A Halle 3"));
            }
            finally
            {
                program.Stop();
            }
        }

        /// <summary>
        /// The check counts the codes under the chosen node: division 01 exceeds the 15 allowed,
        /// while its single class 01.11 passes.
        /// </summary>
        [Fact]
        public void BusinessActivitiesChoiceStaysOpenAfterMoreThan15CodesUntilOneIsChosen()
        {
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), new Random().Next(1000, 99999), out _);
            try
            {
                // The division 01 holds more than 15 classes (EVV00071); then its class 01.11 alone.
                program.ShowSettingsPage("Antragsteller");
                program.Click("EinstellungAntragstellerView", "ellUnternehmensaktivitaet");
                program.Texts("AuswahlUnternehmensaktivitätView", "OK");
                program.Type("AuswahlUnternehmensaktivitätView", "txtEingabe", "01");
                program.ChooseNode("AuswahlUnternehmensaktivitätView", "01");
                program.Click("AuswahlUnternehmensaktivitätView", "btnOK");
                Assert.Contains("Sie können nur bis zu 15 Unternehmensaktivitäten angeben.", program.CloseMessage() ?? new string[0]);
                Assert.False(program.Gone("AuswahlUnternehmensaktivitätView"));
                Assert.Equal("01", program.Text("AuswahlUnternehmensaktivitätView", "txtEingabe"));

                // The class is chosen in the same still-open dialog, replacing the division
                // without the code being typed again.
                program.ChooseNode("AuswahlUnternehmensaktivitätView", "01.11");
                program.Click("AuswahlUnternehmensaktivitätView", "btnOK");
                Assert.True(program.Gone("AuswahlUnternehmensaktivitätView"));
                Assert.Contains("Anbau von Getreide (ohne Reis), Hülsenfrüchten und Ölsaaten", program.Texts("EinstellungAntragstellerView", "Anbau von Getreide (ohne Reis), Hülsenfrüchten und Ölsaaten"));
            }
            finally
            {
                program.Stop();
            }
        }

        /// <summary>
        /// Fertigstellen without a PEM file is refused, and the name typed on the wizard's first
        /// step is kept. Only Abbrechen closes the wizard and returns to the settings.
        /// </summary>
        [Fact]
        public void CertificateWizardStaysOpenAfterFertigStellenWithoutPemFileUntilAbbrechen()
        {
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), new Random().Next(1000, 99999), out _);
            try
            {
                SettingsDialogScreenTests.OpenCertificateWizard(program);
                program.Type("StepNameErstellenView", "txtBezeichnung", "Zertifikat");
                program.Click("ZertifikatWizardView", "btnFertigstellen");
                Assert.Contains("Bitte wählen Sie die PEM-Datei des Zertifikats aus.", program.CloseMessage() ?? new string[0]);
                Assert.False(program.Gone("ZertifikatWizardView"));
                Assert.Equal("Zertifikat", program.Text("StepNameErstellenView", "txtBezeichnung"));

                program.Click("ZertifikatWizardView", "btnAbbrechenBeenden");
                Assert.True(program.Gone("ZertifikatWizardView"));
                // Shown gives the name of the view in front once the wizard has closed.
                Assert.Equal("EinstellungenView", program.Shown());
            }
            finally
            {
                program.Stop();
            }
        }
    }
}

/*
 * Opens the certificate wizard from the German representatives settings page and checks both ways
 * of closing it: cancel, and finishing after a name and a PEM and a PPK file have been chosen. The
 * files are dummies in a temporary folder whose contents only need to exist. OpenCertificateWizard
 * is shared with other tests. It creates a new representative, declines every question that comes
 * up, and waits for the wizard's first page.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Torderel.Ixrenex.VVpro.Launcher.Tests
{
    /// <summary>The certificate wizard the settings' representatives page opens as a dialog, closed as a (German) user does.</summary>
    public class SettingsDialogScreenTests
    {
        [Fact]
        public void CertificateWizardClosesOnAbbrechenAndEndsOnFertigStellen()
        {
            // A temporary folder with a unique name holds the two files the wizard picks.
            string folder = Path.Combine(Path.GetTempPath(), "vvpro-key-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "zertifikat.pem"), "pem");
            File.WriteAllText(Path.Combine(folder, "zertifikat.ppk"), "ppk");
            // The client's database id is returned but not used here.
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), new Random().Next(1000, 99999), out string id);
            try
            {
                OpenCertificateWizard(program);
                program.Click("ZertifikatWizardView", "btnAbbrechenBeenden");
                // Gone must report the wizard's window closed after cancel.
                Assert.True(program.Gone("ZertifikatWizardView"));

                // Name, PEM and PPK file chosen: the licence refuses the certificate, the PPK file is to be made anew.
                program.Click("EinstellungZustellvertreterView", "ellHinzufuegen");
                program.Texts("ZertifikatWizardView", "&Weiter >");
                program.Type("StepNameErstellenView", "txtBezeichnung", "Zertifikat");
                // For PEM and then PPK: open the step, wait for its view, click its file button,
                // and pick the file. ToLowerInvariant turns "PEM" into the name "zertifikat.pem".
                foreach (var step in new[] { "PEM", "PPK" })
                {
                    program.MouseClick("ZertifikatWizardView", step + "Waehlen");
                    program.Texts("Step" + step + "waehlenView", string.Empty);
                    program.Click("Step" + step + "waehlenView", "button1");
                    // The chooser's result is expected to be empty.
                    Assert.Equal(string.Empty, program.ChooseFile(Path.Combine(folder, "zertifikat." + step.ToLowerInvariant())));
                }

                program.Click("ZertifikatWizardView", "btnFertigstellen");
                // The two messages must come in this order: the licence refusal first, then the
                // PPK notice. CloseMessage may return null, and the empty array turns that into a
                // failed Contains instead of a null argument.
                Assert.Contains("Zertifikate können ohne gültige Lizenz nicht hinzugefügt oder geändert werden.", program.CloseMessage() ?? new string[0]);
                Assert.Contains("Die PEM-Datei wurde geändert. Die PPK-Datei wird neu erstellt.", program.CloseMessage() ?? new string[0]);
                Assert.True(program.Gone("ZertifikatWizardView"));
                // With no argument, Shown names the view in front, which must be the settings
                // again.
                Assert.Equal("EinstellungenView", program.Shown());
            }
            finally
            {
                program.Stop();
                Directory.Delete(folder, true);
            }
        }

        /// <summary>The certificate wizard of a new representative (leaving the one the list chose: no).</summary>
        internal static void OpenCertificateWizard(ScreenTests.ProgramDriver program)
        {
            program.ShowSettingsPage("Zustellvertreter");
            program.Texts("EinstellungZustellvertreterView", "Neuen Zustellvertreter anlegen");
            program.Click("EinstellungZustellvertreterView", "ellNeuerZustellvertreter");
            // Answers No to each question until none is left. Answer returns null when no message
            // box appears within the given wait, which ends the loop.
            while (program.Answer(DialogResult.No, 2) != null)
            {
            }

            program.Click("EinstellungZustellvertreterView", "ellHinzufuegen");
            // Waits for the wizard's first page before returning.
            program.Texts("ZertifikatWizardView", "&Weiter >");
        }
    }
}

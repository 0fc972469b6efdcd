using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Torderel.Ixrenex.VVpro.Launcher.Tests
{
    /// <summary>The certificate wizard's key conversion (PEM to PPK with the key generator), driven from its page as a (German) user would.</summary>
    public class KeyConversionScreenTests
    {
        [Fact]
        public void CertificateWizardsPpkPageConvertsTheChosenPemKeyIntoAPpkFile()
        {
            VVproDatabase.EnsureCreated();
            int mandant = new Random().Next(1000, 99999);
            string folder = Path.Combine(Path.GetTempPath(), "vvpro-key-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string pem = Path.Combine(folder, "zertifikat.pem");
            using (var keygen = Process.Start(new ProcessStartInfo("puttygen", "-t rsa -b 2048 -O private-openssh --new-passphrase /dev/null -o \"" + pem + "\"") { UseShellExecute = false, RedirectStandardInput = true }))
            {
                keygen.WaitForExit();
            }

            var program = ScreenTests.Driver(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "bin", "Torderel.Ixrenex.VVpro.Launcher.exe.config"));
            program.Culture = "de-DE";
            try
            {
                program.Start("ClientGuid=" + Guid.NewGuid(), "DataPath=/tmp/vvpro-launcher-test", "Year=2019", "Mandant=" + mandant, "Berater=4711");
                // The representatives page's new representative (leaving the one its list chose: no) and its certificate.
                program.ShowSettingsPage("Zustellvertreter");
                program.Texts("EinstellungZustellvertreterView", "Neuen Zustellvertreter anlegen");
                program.Click("EinstellungZustellvertreterView", "ellNeuerZustellvertreter");
                while (program.Answer(System.Windows.Forms.DialogResult.No, 2) != null)
                {
                }

                program.Click("EinstellungZustellvertreterView", "ellHinzufuegen");
                Assert.NotNull(program.Texts("ZertifikatWizardView", "&Weiter >"));

                program.MouseClick("ZertifikatWizardView", "PEMWaehlen");
                program.Texts("StepPEMwaehlenView", string.Empty);
                program.Click("StepPEMwaehlenView", "button1");
                Assert.Equal(string.Empty, program.ChooseFile(pem));
                program.MouseClick("ZertifikatWizardView", "PPKErstellen");
                program.Texts("StepPuttygenView", string.Empty);
                Assert.True(program.Usable("StepPuttygenView", "btnPuttyGen"));
                program.Click("StepPuttygenView", "btnPuttyGen");

                string ppk = Path.Combine(folder, "zertifikat.ppk");
                for (int i = 0; i < 50 && !File.Exists(ppk); i++)
                {
                    System.Threading.Thread.Sleep(200);
                }

                Assert.StartsWith("PuTTY-User-Key-File-", File.ReadAllText(ppk));
            }
            finally
            {
                program.Stop();
                Directory.Delete(folder, true);
            }
        }
    }
}

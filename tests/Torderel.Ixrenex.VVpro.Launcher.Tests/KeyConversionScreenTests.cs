/*
 * Makes PEM keys with the puttygen command-line tool in a temp folder and drives the certificate
 * wizard's pages to convert them. The first test converts an unencrypted key and waits for the PPK
 * file beside it. The second uses a key with a passphrase, so the generator's window opens, and
 * closes the wizard while that window is up. X11Windows finds and closes windows by title, and
 * WhenClosed runs code on the wizard's view as it closes. The folder is deleted after the program
 * stops.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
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
            // --new-passphrase reads the passphrase from the named file, and /dev/null gives an
            // empty one, so the key is written unencrypted in OpenSSH format. WaitForExit makes
            // sure the file exists before the wizard looks for it.
            using (var keygen = Process.Start(new ProcessStartInfo("puttygen", "-t rsa -b 2048 -O private-openssh --new-passphrase /dev/null -o \"" + pem + "\"") { UseShellExecute = false, RedirectStandardInput = true }))
            {
                keygen.WaitForExit();
            }

            // The driver is given the configuration file in the bin folder four levels above the
            // test's output directory.
            var program = ScreenTests.Driver(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "bin", "Torderel.Ixrenex.VVpro.Launcher.exe.config"));
            program.Culture = "de-DE";
            try
            {
                program.Start("ClientGuid=" + Guid.NewGuid(), "DataPath=/tmp/vvpro-launcher-test", "Year=2019", "Mandant=" + mandant, "Berater=4711");
                // The representatives page's new representative (leaving the one its list chose: no) and its certificate.
                program.ShowSettingsPage("Zustellvertreter");
                program.Texts("EinstellungZustellvertreterView", "Neuen Zustellvertreter anlegen");
                program.Click("EinstellungZustellvertreterView", "ellNeuerZustellvertreter");
                // Every question shown within 2 s is answered No; the loop ends when Answer
                // returns null because none is left.
                while (program.Answer(System.Windows.Forms.DialogResult.No, 2) != null)
                {
                }

                program.Click("EinstellungZustellvertreterView", "ellHinzufuegen");
                Assert.NotNull(program.Texts("ZertifikatWizardView", "&Weiter >"));

                program.MouseClick("ZertifikatWizardView", "PEMWaehlen");
                program.Texts("StepPEMwaehlenView", string.Empty);
                program.Click("StepPEMwaehlenView", "button1");
                // An empty result from ChooseFile is what the test expects once the file is
                // chosen.
                Assert.Equal(string.Empty, program.ChooseFile(pem));
                program.MouseClick("ZertifikatWizardView", "PPKErstellen");
                program.Texts("StepPuttygenView", string.Empty);
                Assert.True(program.Usable("StepPuttygenView", "btnPuttyGen"));
                program.Click("StepPuttygenView", "btnPuttyGen");

                string ppk = Path.Combine(folder, "zertifikat.ppk");
                // Waits up to 50 × 200 ms, about 10 s, for the PPK file written beside the PEM
                // file under the same name.
                for (int i = 0; i < 50 && !File.Exists(ppk); i++)
                {
                    System.Threading.Thread.Sleep(200);
                }

                // A PuTTY key file starts with "PuTTY-User-Key-File-", so the file is a converted
                // key and not just any output.
                Assert.StartsWith("PuTTY-User-Key-File-", File.ReadAllText(ppk));
            }
            finally
            {
                program.Stop();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void CertificateWizardClosedWhileTheKeyGeneratorAsksForThePassphraseEndsAsTheGeneratorIsClosed()
        {
            string folder = Path.Combine(Path.GetTempPath(), "vvpro-key-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string pem = Path.Combine(folder, "zertifikat.pem");
            // The passphrase file makes puttygen write an encrypted key, so converting it makes
            // the generator ask for the passphrase.
            File.WriteAllText(pem + ".pass", "geheim\n");
            using (var keygen = Process.Start(new ProcessStartInfo("puttygen", "-t rsa -b 2048 -O private-openssh --new-passphrase \"" + pem + ".pass\" -o \"" + pem + "\"") { UseShellExecute = false, RedirectStandardInput = true }))
            {
                keygen.WaitForExit();
            }

            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), new Random().Next(1000, 99999), out _);
            try
            {
                SettingsDialogScreenTests.OpenCertificateWizard(program);
                program.MouseClick("ZertifikatWizardView", "PEMWaehlen");
                program.Click("StepPEMwaehlenView", "button1");
                Assert.Equal(string.Empty, program.ChooseFile(pem));
                program.MouseClick("ZertifikatWizardView", "PPKErstellen");
                program.Click("StepPuttygenView", "btnPuttyGen");
                // A non-zero handle means the generator's window appeared before the wizard is
                // closed.
                Assert.NotEqual(IntPtr.Zero, X11Windows.WaitForWindow(new IntPtr[0], "PuTTY Key Generator", 60));

                // The wizard closed by its window's close box; as it has closed, the generator's dialog is closed and the
                // program has taken the generator's exit (holding its process) before the wizard's work item ends.
                program.WhenClosed("ZertifikatWizardView", view =>
                {
                    // The generator's window is closed by title from inside the wizard's closing.
                    X11Windows.Close(X11Windows.MappedWindows().First(w => w.Value == "PuTTY Key Generator").Key);
                    // Reflection reads the view's Controller property and then the controller's
                    // private field "puttygen", the object whose lock is watched.
                    object controller = view.GetType().GetProperty("Controller").GetValue(view);
                    object generator = controller.GetType().GetField("puttygen", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(controller);
                    // TryEnter succeeds while no other thread holds the object's lock. Each
                    // success is released at once and retried every 100 ms, so the loop ends once
                    // the program holds the lock or after 600 tries, about 60 s.
                    for (int i = 0; i < 600 && Monitor.TryEnter(generator); i++)
                    {
                        Monitor.Exit(generator);
                        Thread.Sleep(100);
                    }
                });
                // The wizard is closed through its window by title, as its close box would, and
                // not through its buttons.
                X11Windows.Close(X11Windows.MappedWindows().First(w => w.Value == "Zertifikaterstellung").Key);
                Assert.True(program.Gone("ZertifikatWizardView"));
                Assert.Equal("EinstellungenView", program.Shown());
                // No PPK file exists, since the passphrase was never answered before the generator
                // closed.
                Assert.False(File.Exists(Path.Combine(folder, "zertifikat.ppk")));
            }
            finally
            {
                program.Stop();
                Directory.Delete(folder, true);
            }
        }
    }
}

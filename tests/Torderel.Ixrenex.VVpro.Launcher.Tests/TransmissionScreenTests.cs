using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ActionKeys = Torderel.Ixrenex.VVpro.Globals.ActionKeys;

namespace Torderel.Ixrenex.VVpro.Launcher.Tests
{
    /// <summary>The transmission screen, opened by the "send" of a package opened from the packages overview, as a (German) user would: up to the licence's refusal.</summary>
    public class TransmissionScreenTests
    {
        [Fact]
        public void PackageScreensSendOpensTheTransmissionWithItsEstimateAsksThePasswordAndTheLicenceRefusesTheUpload()
        {
            VVproDatabase.EnsureCreated();
            int mandant = new Random().Next(1000, 99999);
            var program = ScreenTests.Driver(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "bin", "Torderel.Ixrenex.VVpro.Launcher.exe.config"));
            program.Culture = "de-DE";
            try
            {
                program.Start("ClientGuid=" + Guid.NewGuid(), "DataPath=/tmp/vvpro-launcher-test", "Year=2019", "Mandant=" + mandant, "Berater=4711");
                int paket = program.NewValidPackage("Paket " + mandant);
                program.MouseClick("NavigationView", ActionKeys.Filter_Antragspakete_Alle);
                program.Texts("AntragspaketDarstellungView", "Paket " + mandant);

                // The package's row chosen, then double-clicked.
                program.MouseClick("AntragspaketDarstellungView", "Paket " + mandant);
                program.MouseClick("AntragspaketDarstellungView", "Paket " + mandant, 2);
                Assert.Contains("Paket " + mandant, program.Texts("AntragspaketNeuView", "Paket " + mandant));

                program.Click("AntragspaketNeuView", "btnSenden");
                string[] texts = program.Texts("UebertragungView", "Übertragung starten");
                Assert.Contains(texts, t => t != null && t.EndsWith(" MB"));
                Assert.Contains(texts, t => t != null && t.Contains("dauert die Übertragung voraussichtlich"));

                // Without a password the screen asks for it (the texts of the message data file).
                program.Click("UebertragungView", "btnUebertragungStarten");
                Assert.Contains("Das Passwort des Zertifikats fehlt oder ist falsch.", program.Answer(DialogResult.OK));

                // With one, the licence check refuses the upload: nothing is sent.
                program.Type("UebertragungView", "txtPasswort", "geheim");
                program.Click("UebertragungView", "btnUebertragungStarten");
                Assert.Contains("Die Übermittlung ans BZSt ist ohne gültige Lizenz nicht möglich.", program.Answer(DialogResult.OK));
                Assert.Equal("NULL", VVproDatabase.Mysql("SELECT IFNULL(SentDateTime, 'NULL') FROM u_vsa_VATRefundApplicationPackage WHERE IdVATRefundApplicationPackage = " + paket));
            }
            finally
            {
                program.Stop();
            }
        }
    }
}

using System;
using System.Windows.Forms;
using Xunit;
using ActionKeys = Torderel.Ixrenex.VVpro.Globals.ActionKeys;

namespace Torderel.Ixrenex.VVpro.Launcher.Tests
{
    /// <summary>
    /// A package made on the package screen (opened from the packages overview, navigation "all packages"), its application
    /// chosen by its link, saved and sent as a (German) user would: up to the licence's refusal.
    /// </summary>
    public class TransmissionScreenTests
    {
        [Fact]
        public void PackageWithTheChosenApplicationIsSavedAndItsSendOpensTheTransmissionWithItsEstimateAsksThePasswordAndTheLicenceRefusesTheUpload()
        {
            int mandant = new Random().Next(1000, 99999);
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out string id);
            try
            {
                string paket = OpenTransmission(program, mandant, id, out string[] texts);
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

        [Fact]
        public void TransmissionsRemainingTimeIsTheElapsedTimeSinceTheStartScaledByTheBytesLeft()
        {
            int mandant = new Random().Next(1000, 99999);
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out string id);
            try
            {
                OpenTransmission(program, mandant, id, out _);
                program.Type("UebertragungView", "txtUebertragungsvolumen", "1,00 MB");
                System.Threading.Thread.Sleep(6000);

                // Started (as for a package of 1 MB; the licence refuses the upload), a hundredth of the bytes reported sent:
                // the rest takes 99 times the time since the start.
                DateTime start = DateTime.Now;
                program.Type("UebertragungView", "txtPasswort", "geheim");
                program.Click("UebertragungView", "btnUebertragungStarten");
                program.Answer(DialogResult.OK);
                System.Threading.Thread.Sleep(2000);
                program.Report("UebertragungView", "Torderel.Ixrenex.VVpro.StateKeys.Uebertragung.UebertragungFortschritt", 1024 * 1024 / 100);
                System.Threading.Thread.Sleep(500);
                string rest = program.Text("UebertragungView", "labelRestdauer");
                Assert.True(int.TryParse(rest.Replace("min.", string.Empty), out int minutes), rest);
                Assert.InRange(minutes, 1, (int)Math.Ceiling((DateTime.Now - start).TotalMinutes * 99));
            }
            finally
            {
                program.Stop();
            }
        }

        [Fact]
        public void TransmissionRefusedByTheLicenceEndsAsCancelledItsButtonsUsableToRepeatOrClose()
        {
            int mandant = new Random().Next(1000, 99999);
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out string id);
            try
            {
                OpenTransmission(program, mandant, id, out _);
                program.Type("UebertragungView", "txtPasswort", "geheim");
                program.Click("UebertragungView", "btnUebertragungStarten");
                Assert.Contains("Die Übermittlung ans BZSt ist ohne gültige Lizenz nicht möglich.", program.Answer(DialogResult.OK));

                // The refused transmission is over: it can be started again, or the dialog closed.
                Assert.Contains("Übertragung wiederholen", program.Texts("UebertragungView", "Übertragung wiederholen"));
                Assert.True(program.Usable("UebertragungView", "btnUebertragungStarten"));
                program.MouseClick("UebertragungView", "btnAbbrechen");
                Assert.True(program.Gone("UebertragungView"));
                Assert.Equal("AntragspaketNeuView", program.Shown());
            }
            finally
            {
                program.Stop();
            }
        }

        [Fact]
        public void TransmissionIsTheDialogThatItsCancelCloses()
        {
            int mandant = new Random().Next(1000, 99999);
            var program = ScreenTests.StartGerman(Guid.NewGuid().ToString(), mandant, out string id);
            try
            {
                OpenTransmission(program, mandant, id, out _);
                program.MouseClick("UebertragungView", "btnAbbrechen");
                Assert.True(program.Gone("UebertragungView"));
                Assert.Equal("AntragspaketNeuView", program.Shown());
            }
            finally
            {
                program.Stop();
            }
        }

        /// <summary>
        /// A valid application of the client (bank account, business activity) put into a new package on the package screen
        /// (opened from the packages overview), saved and sent: the transmission screen's texts; the package's id.
        /// </summary>
        private static string OpenTransmission(ScreenTests.ProgramDriver program, int mandant, string id, out string[] texts)
        {
            // A valid application of the client (bank account, business activity).
            VVproDatabase.Mysql("INSERT INTO u_vsa_DetailedBankAccount (IdMandant, OwnerType, OwnerName, IBAN, BIC, Currency, IsActive) VALUES (" + id + ", 'applicant', 'Muster GmbH', 'DE89370400440532013000', 'COBADEFFXXX', 'EUR', 1);" +
                "INSERT INTO u_vsa_VATRefundApplication (IdMandant, IdCountryISOCode, Typ, ReferenceNumber, RefundPeriod_Start, RefundPeriod_End, Gueltig_ab, IdDetailedBankAccount, BusinessDescriptionList, IdApplicant, IdRepresentative) VALUES (" + id + ", 'AT', 'Antrag', 'A-" + mandant + "', '2019-01-01', '2019-06-30', '2019-01-01', LAST_INSERT_ID(), '62.01', 0, 0)");

            program.Navigate(ActionKeys.Filter_Antragspakete_Alle, "AntragspaketDarstellungView", "Neues Paket erstellen");
            program.Click("AntragspaketDarstellungView", "ellNeuesPaket");
            program.Type("AntragspaketNeuView", "txtPaketname", "Paket " + mandant);
            program.Click("AntragspaketNeuView", "linkPaketHinzufuegen");
            Assert.Contains("A-" + mandant, program.Texts("AuswahlAntraegeView", "A-" + mandant));
            program.TickRows("AuswahlAntraegeView", "gridAuswahlAntraege", "A-" + mandant);
            program.Click("AuswahlAntraegeView", "btnOK");
            Assert.Contains("A-" + mandant, program.Texts("AntragspaketNeuView", "A-" + mandant));
            program.Click("AntragspaketNeuView", "btnSpeichern");
            string paket = VVproDatabase.Awaited("SELECT p.IdVATRefundApplicationPackage FROM u_vsa_VATRefundApplicationPackage p JOIN u_vsa_VATRefundApplication a ON a.IdVATRefundApplicationPackage = p.IdVATRefundApplicationPackage WHERE a.IdMandant = " + id + " AND p.PaketName = 'Paket " + mandant + "'");
            Assert.NotEmpty(paket);

            program.Click("AntragspaketNeuView", "btnSenden");
            texts = program.Texts("UebertragungView", "Übertragung starten");
            return paket;
        }
    }
}

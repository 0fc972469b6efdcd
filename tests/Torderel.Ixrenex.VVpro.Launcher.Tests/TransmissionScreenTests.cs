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

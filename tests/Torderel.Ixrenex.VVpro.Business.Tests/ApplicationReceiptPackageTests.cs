/*
 * Runs the VVpro business layer through VVproProgram, which starts a new client for each test and
 * is disposed at the end. Requests are made the way the screens make them: either by writing a
 * value to the work item's State under a prefixed key, or by firing an event topic. Results are
 * read back through the same State, through program.Data reads, and through the managers fetched
 * with Get. The tests follow an application from creation to correction, the protection of sent
 * applications, a receipt through to its linking, the pro rata range check, and a package from
 * validation to its report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torderel.Framework.EventModel;
using Torderel.Ixrenex.VVpro.Data;
using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Ixrenex.VVpro.Interface.States;
using Xunit;

namespace Torderel.Ixrenex.VVpro.Business.Tests
{
    /// <summary>
    /// Applications, receipts and packages in the business layer: the screens' requests (state of their work item) carried
    /// out by the business logic and the managers against the MariaDB database.
    /// </summary>
    public class ApplicationReceiptPackageTests
    {
        /// <summary>
        /// Every State key used for a request begins with this prefix.
        /// </summary>
        private const string Key = VVproBusinessLogic.KeyPrefix;

        [Fact]
        public void Application_IsCreatedEditedListedAndCorrectedByReferenceNumber()
        {
            using (var program = new VVproProgram())
            {
                // StartForNewClient returns the id of the client that saved records belong to.
                int mandant = program.StartForNewClient();
                var maske = program.Data.GetNewAntragMaske();
                maske.RefundCountry = "BE";
                maske.RefundPeriodStart = new DateTime(2019, 1, 1);
                maske.RefundPeriodEnd = new DateTime(2019, 3, 31);

                // Writing the mask under AntragSpeichern saves it and writes the new id back into
                // the mask, which is why the id is non-zero afterwards.
                program.Screen.State[Key + "GUIAnbindung.AntragSpeichern"] = maske;
                int id = maske.idVatRefundApplication;
                Assert.NotEqual(0, id);
                Assert.Equal(mandant, program.Data.ReadSingleVATRefundApplication(id).IdMandant);

                // The change manager sees the edited mask as changed. Saving again, with the id
                // now set, updates the same application, after which the mask counts as unchanged.
                maske.RefundPeriodEnd = new DateTime(2019, 6, 30);
                Assert.True(program.Get<IConfigChangedManager>().HasVATRefundApplicationChanged(maske));
                program.Screen.State[Key + "GUIAnbindung.AntragSpeichern"] = maske;
                Assert.Equal(new DateTime(2019, 6, 30), program.Data.ReadSingleVATRefundApplication(id).RefundPeriodEnd);
                Assert.False(program.Get<IConfigChangedManager>().HasVATRefundApplicationChanged(maske));
                // Reading AntragUebersicht returns the client's overview list, refreshed after the
                // save.
                var list = (List<IAntragUebersicht>)program.Screen.State[Key + "GUIAnbindung.AntragUebersicht"];
                Assert.Equal("BE", list.Single(a => a.Id == id).RefundCountry);

                // A correction is made for a sent application only, with the reference number given.
                Assert.False(program.Get<IVVBelegManager>().IsVATRefundApplicationSent(id));
                // The event names the application to correct, and the reference number written
                // afterwards requests the correction. The request is refused while the application
                // is unsent, so only one application exists.
                program.Screen.EventTopics["Torderel.Ixrenex.VVpro.Events.Antrag.KorrekturAntragErzeugen"].Fire(this, new DataEventArgs<int>(id), null, PublicationScope.Global);
                program.Screen.State[Key + "ErzeugeKorrekturantrag"] = "REF-2019-1";
                Assert.Single(program.Data.ReadAntraegeFuerMandant(mandant));

                var sent = program.Data.ReadSingleVATRefundApplication(id);
                // Writing the application with a date marks it as sent. The next request then
                // creates the correction for the application named by the event, without the event
                // being fired again.
                program.Data.WriteVATRefundApplication(sent, new DateTime(2019, 7, 1));
                Assert.True(program.Get<IVVBelegManager>().IsVATRefundApplicationSent(id));
                program.Screen.State[Key + "ErzeugeKorrekturantrag"] = "REF-2019-2";

                // The correction is a new application of type Korrektur that points to its parent,
                // takes its country and the given reference number, and is not yet sent.
                var korrektur = program.Data.ReadAntraegeFuerMandant(mandant).Single(a => a.IdVatRefundApplication != id);
                Assert.Equal("Korrektur", korrektur.Typ);
                Assert.Equal(id, korrektur.IdVatRefundApplicationParent);
                Assert.Equal("REF-2019-2", korrektur.ReferenceNumber);
                Assert.Equal("BE", korrektur.IdCountryIsoCode);
                Assert.Null(korrektur.SentDateTime);
                list = (List<IAntragUebersicht>)program.Screen.State[Key + "GUIAnbindung.AntragUebersicht"];
                Assert.Equal(2, list.Count);
            }
        }

        [Fact]
        public void SentApplication_IsNeitherChangedNorDeleted_WhileTheLicenceRefuses()
        {
            using (var program = new VVproProgram())
            {
                int mandant = program.StartForNewClient();
                // SaveAntrag returns the stored application, and only the second one is then
                // marked as sent.
                var open = program.Logic.SaveAntrag(NewAntrag(program, "AT"));
                var sentMaske = NewAntrag(program, "NL");
                var sent = program.Logic.SaveAntrag(sentMaske);
                program.Data.WriteVATRefundApplication(sent, new DateTime(2019, 8, 1));

                // Deleting transmitted data is not allowed, so saving a changed country for the
                // sent application leaves it at NL.
                Assert.False(program.Torderel.IstLoeschenUebermittelterDatenErlaubt(true));
                sentMaske.RefundCountry = "FR";
                program.Logic.SaveAntrag(sentMaske);
                Assert.Equal("NL", program.Data.ReadSingleVATRefundApplication(sent.IdVatRefundApplication).IdCountryIsoCode);

                // Both ids are passed for deletion, but only the unsent application is removed.
                program.Screen.State[Key + "GUIAnbindung.AntragLoeschen"] = new List<int> { open.IdVatRefundApplication, sent.IdVatRefundApplication };
                Assert.Null(program.Data.ReadSingleVATRefundApplication(open.IdVatRefundApplication));
                Assert.NotNull(program.Data.ReadSingleVATRefundApplication(sent.IdVatRefundApplication));
            }
        }

        [Fact]
        public void Receipt_WithNewSupplierAmountsRateGoodsAndFile_IsSavedAndEditedAndSelectedForAnApplication()
        {
            using (var program = new VVproProgram())
            {
                int mandant = program.StartForNewClient();
                var beleg = program.Data.GetNewBelegMaske();
                beleg.BelegArt = "Rechnung";
                beleg.RefundCountry = "PL";
                beleg.IssuingDate = new DateTime(2019, 2, 14);
                beleg.ReferenceNumber = "FV/2019/7";
                beleg.CurrencyDocument = "PLN";
                beleg.CurrencyRefundCountry = "PLN";
                beleg.NameFree = "Hotel Warszawa";
                beleg.EUSupplierCountry = "PL";
                beleg.VATIdentificationNumber = "PL5260250274";
                // A VAT of 230 on 1000 is fully deductible. Together with the 50 percent pro rata
                // rate and the 0.25 exchange rate set below, this gives the refund-country amounts
                // checked later.
                beleg.TaxableAmountDocument = 1000m;
                beleg.VATAmountDocument = 230m;
                beleg.DeductibleVATAmountDocument = 230m;
                beleg.UseProRata = true;
                beleg.ProRataRate = 50m;
                beleg.ExchangeRate = 0.25m;
                // A goods description line with a code, a language and an additional text is
                // attached to the receipt.
                var goods = program.Data.GetNewImportLBList();
                goods.Code = "3";
                goods.Sprache = "pl";
                goods.Ergaenzung = "Nocleg";
                beleg.LBListe = new List<IImportLBList> { goods };
                beleg.MaskeDigitalerBeleg = program.Data.GetNewMaskeDigitalerBeleg();
                beleg.MaskeDigitalerBeleg.Dateiname = "rechnung";
                beleg.MaskeDigitalerBeleg.Dateityp = "pdf";
                beleg.MaskeDigitalerBeleg.Quelle = "FS";
                // The file's seven bytes are stored as a blob, whose size the stored record
                // reports as 7.
                beleg.MaskeDigitalerBeleg.SetBelegBlob(new byte[] { 37, 80, 68, 70, 1, 2, 3 });

                // Saving the mask writes the receipt, a supplier taken from the free name, the
                // goods line and the digital file, each readable through the receipt's id.
                program.Screen.State[Key + "Beleg.SaveBeleg"] = beleg;

                var stored = program.Data.ReadSingleVVBeleg(beleg.IdBeleg);
                Assert.Equal(mandant, stored.IdMandant);
                Assert.Equal(0.25m, stored.ExchangeRateDocumentToRefundCountry);
                Assert.Equal(50m, stored.ProRataRate);
                Assert.Equal("Hotel Warszawa", program.Data.ReadSingleSupplier(stored.IdSupplier.Value).NameFree);
                Assert.Equal("Nocleg", program.Data.ReadGoodsdescriptionFuerBeleg(stored.IdVVBeleg).Single().AdditionalText);
                var digital = program.Data.ReadDigiBelegeFuerBeleg(stored.IdVVBeleg).Single();
                Assert.Equal(7, digital.GroesseBlob);
                Assert.Equal(new byte[] { 37, 80, 68, 70, 1, 2, 3 }, (byte[])program.Data.ReadSingleDigitalerBelegBlob(digital.IdDigitalerBelegBlob).FileBinary);
                // Refund-country amounts: after pro rata 115.00, converted 28.75.
                Assert.Equal(28.75m, beleg.DeductibleVATAmountAfterProRataRefundCountry);

                // A mask copied from the stored receipt compares as unchanged. Changing its VAT
                // amount makes it changed, and saving it updates VatAmount.
                var reopened = program.Get<IObjectCopyManager>().CopyVVBelegToIBelegMaske(stored);
                Assert.False(program.Get<IConfigChangedManager>().HasVVBelegChanged(reopened));
                reopened.VATAmountDocument = 200m;
                Assert.True(program.Get<IConfigChangedManager>().HasVVBelegChanged(reopened));
                program.Screen.State[Key + "Beleg.SaveBeleg"] = reopened;
                Assert.Equal(200m, program.Data.ReadSingleVVBeleg(stored.IdVVBeleg).VatAmount);

                // Receipt selection: the free receipts of the refund country are offered and linked.
                var antrag = program.Logic.SaveAntrag(NewAntrag(program, "PL"));
                // Only unlinked receipts of the given refund country are offered: the PL receipt
                // for PL, and none for CZ.
                var offered = program.Get<IVVBelegManager>().GetAllUnlinkedVVBelegeForApplication(antrag.IdVatRefundApplication, "PL");
                Assert.Equal(stored.IdVVBeleg, offered.Single().IdVVBeleg);
                Assert.Empty(program.Get<IVVBelegManager>().GetAllUnlinkedVVBelegeForApplication(antrag.IdVatRefundApplication, "CZ"));
                // Linking sets the receipt's application, so the application overview's refund
                // total becomes that one receipt's 28.75.
                program.Screen.State[Key + "AuswahlBelege.AddThisVVBelegeToApplication"] = new List<int> { stored.IdVVBeleg };
                Assert.Equal(antrag.IdVatRefundApplication, program.Data.ReadSingleVVBeleg(stored.IdVVBeleg).IdVatRefundApplication);
                Assert.Equal(28.75m, program.Get<IObjectCopyManager>().CopyApplicationToIAntragUebersicht(program.Data.ReadSingleVATRefundApplication(antrag.IdVatRefundApplication)).SummeVerguetung);
            }
        }

        [Fact]
        public void ReceiptCheck_RefusesAProRataRateOutsideItsDataElementsRange()
        {
            using (var program = new VVproProgram())
            {
                program.StartForNewClient();
                var beleg = program.Data.GetNewBelegMaske();
                beleg.BelegArt = "Rechnung";
                beleg.RefundCountry = "AT";
                beleg.IssuingDate = new DateTime(2019, 5, 6);
                beleg.CurrencyDocument = beleg.CurrencyRefundCountry = "EUR";
                beleg.TaxableAmountDocument = 100m;
                beleg.VATAmountDocument = beleg.DeductibleVATAmountDocument = 20m;
                beleg.UseProRata = true;
                // Only 100 passes. 100.5, which is above the range, and -1, which is below it,
                // both fail with EVV10001.
                foreach (decimal rate in new[] { 100.5m, -1m, 100m })
                {
                    beleg.ProRataRate = rate;
                    // The validation request carries only the receipt's id, so the receipt is
                    // saved first with the rate under test.
                    program.Screen.State[Key + "Beleg.SaveBeleg"] = beleg;
                    program.Screen.State[Key + "Beleg.DoBelegValidation"] = beleg.IdBeleg;
                    Assert.Equal(rate == 100m ? validationResults.Nothing : validationResults.WithErrors, program.Screen.State[VVproBusinessLogic.ValidationResultKey]);
                    // The expected message list is exact on every pass, so the tool window holds
                    // only the latest validation's messages.
                    Assert.Equal(rate == 100m ? new string[0] : new[] { "EVV10001" }, program.Messages.ToolWindow);
                }
            }
        }

        [Fact]
        public void Package_IsValidated_EmptyNameRefused_ThenValidWithReferenceNumbers()
        {
            using (var program = new VVproProgram())
            {
                program.StartForNewClient();
                var konto = program.Data.CreateInstance<IDetailedBankAccount>();
                // The account takes its client id from the current context.
                konto.IdMandant = program.Torderel.CurrentContext.InternalMandantId;
                konto.OwnerType = "Antragsteller";
                konto.OwnerName = "Muster GmbH";
                konto.Iban = "DE89370400440532013000";
                konto.Bic = "COBADEFFXXX";
                konto.Currency = "EUR";
                konto.IsActive = true;
                konto = program.Data.WriteDetailedBankAccount(konto);
                var antrag = NewAntrag(program, "BE");
                // The application refers to the saved account and carries one NACE code.
                antrag.IdDetailedBankAccount = konto.IdDetailedBankAccount;
                var nace = program.Data.GetNewNaceCode();
                nace.Code = "62.01";
                antrag.NaceCodes = new List<INaceCode> { nace };
                var saved = program.Logic.SaveAntrag(antrag);

                var paket = program.Data.GetNewAntragsPaketMaske();
                // Saving the package mask assigns its id, and the following request links the
                // listed applications to that package.
                program.Screen.State[Key + "AntragPaket.SaveAntragPaket"] = paket;
                Assert.NotEqual(0, paket.Id);
                program.Screen.State[Key + "AntragPaket.SaveAntragPaketAntraege"] = new List<int> { saved.IdVatRefundApplication };
                Assert.Equal(paket.Id, program.Data.ReadSingleVATRefundApplication(saved.IdVatRefundApplication).IdVatRefundApplicationPackage);

                // The package's name is required (NotNullValidator, message EVV10002).
                program.Screen.State[Key + "Antragspaket.DoPacketValidation"] = paket.Id;
                Assert.Equal(validationResults.WithErrors, program.Screen.State[VVproBusinessLogic.ValidationResultKey]);
                Assert.Contains("EVV10002", program.Messages.ToolWindow);
                Assert.Null(program.Data.ReadSingleVATRefundApplicationPackage(paket.Id).PaketValidierungErfolgreichMitVersion);

                paket.Name = "Paket 2019";
                Assert.True(program.Get<IConfigChangedManager>().HasVATRefundApplicationPackageChanged(paket));
                program.Screen.State[Key + "AntragPaket.SaveAntragPaket"] = paket;
                program.Screen.State[Key + "Antragspaket.DoPacketValidation"] = paket.Id;
                Assert.True(validationResults.Nothing.Equals(program.Screen.State[VVproBusinessLogic.ValidationResultKey]), string.Join(",", program.Messages.ToolWindow));
                // With the name set and saved, validation succeeds and records 1 as
                // PaketValidierungErfolgreichMitVersion, which was null after the failed run.
                Assert.Equal(1, program.Data.ReadSingleVATRefundApplicationPackage(paket.Id).PaketValidierungErfolgreichMitVersion);

                // Reference numbers come from the BZSt protocol: an unsent package has none.
                program.Screen.State[Key + "Protokoll.RunUpdateReferenceNumbers"] = paket.Id;
                // With the package unsent, the update leaves the reference number null and reports
                // EVV00103. The package overview still counts the one linked application.
                Assert.Null(program.Data.ReadSingleVATRefundApplication(saved.IdVatRefundApplication).ReferenceNumber);
                Assert.Contains("EVV00103", program.Messages.ToolWindow);
                var overview = (List<IAntragsPaketUebersicht>)program.Screen.State[VVproBusinessLogic.PaketUebersichtKey];
                Assert.Equal(1, overview.Single().AnzahlVerknuepfterAntraege);

                // The report goes to a unique file in the temp directory. It is read into memory
                // and deleted before the assertions run, so a failing assertion leaves no file
                // behind.
                string report = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "vvpro-auswertung-" + Guid.NewGuid() + ".html");
                program.Get<IAuswertungen>().ErzeugeAuswertungFuerPaket(report, paket.Id);
                string html = System.IO.File.ReadAllText(report);
                System.IO.File.Delete(report);
                Assert.Contains("Paket 2019", html);
                Assert.Contains("BE", html);
            }
        }

        /// <summary>
        /// Builds an unsaved application mask covering the whole of 2019 for the given refund
        /// country.
        /// </summary>
        private static IAntragMaske NewAntrag(VVproProgram program, string country)
        {
            var maske = program.Data.GetNewAntragMaske();
            maske.RefundCountry = country;
            maske.RefundPeriodStart = new DateTime(2019, 1, 1);
            maske.RefundPeriodEnd = new DateTime(2019, 12, 31);
            return maske;
        }
    }
}

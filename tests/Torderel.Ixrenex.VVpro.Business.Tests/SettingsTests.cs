/*
 * Drives the settings through the settings work item's state: the manager opens the mask, writing
 * a mask to the save key stores it, and reading the mask key gives a newly loaded copy. The first
 * test saves applicant, NACE code, bank account, representative, supplier and proxy data. It then
 * takes over bank accounts from SDD addressees built with InterfaceDouble and keeps a bank account
 * used by an application from being deleted. The second test stores registration checklist steps
 * and the adviser and client numbers, and expects the licence to refuse archiving.
 */
using System.Collections.Generic;
using System.Linq;
using Torderel.Ixrenex.VVpro.Interface;
using Torderel.Ixrenex.VVpro.Interface.States;
using Xunit;

namespace Torderel.Ixrenex.VVpro.Business.Tests
{
    /// <summary>The settings opened by the settings manager and saved through the settings screen's request.</summary>
    public class SettingsTests
    {
        [Fact]
        public void Settings_ApplicantRepresentativeBankAccountSupplierGlobal_AreSavedAndShownAgain()
        {
            using (var program = new VVproProgram())
            {
                int mandant = program.StartForNewClient(2001, 4711);
                var manager = (VVproSettingsManager)program.Get<IVVproSettingsManager>();
                // The -1 given here comes back as LoadBankverbindungDirect on the opened mask.
                manager.ShowSettingsManager(settingsStartPage.View_DetailBankAccount, false, -1);
                // The mask and the save request live in this work item's State, not in
                // program.Screen.
                var settings = manager.SettingsWorkItem;
                var maske = (IEinstellungenMaske)settings.State[VVproBusinessLogic.EinstellungenMaskeKey];
                Assert.Equal(-1, maske.LoadBankverbindungDirect);

                maske.ApplicantNameFree = "Muster GmbH";
                maske.ApplicantCountry = "DE";
                maske.ApplicantVATIdentificationNumber = "DE123456789";
                var nace = program.Data.GetNewNaceCode();
                nace.Code = "62.01";
                maske.NaceCodes.Add(nace);
                var konto = program.Data.GetNewBankAccount();
                konto.OwnerName = "Muster GmbH";
                konto.IBAN = "DE89370400440532013000";
                konto.BIC = "COBADEFFXXX";
                konto.Currency = "EUR";
                maske.Bankaccounts.Add(konto);
                // The ToUpdate, ToDelete and NoDelete fields carry record ids as text, as the
                // deletion step below shows.
                maske.BankaccountsToUpdate = "0";
                var zv = program.Data.GetNewMaskeRepresentativesList();
                zv.RepresentativeNameFree = "Steuerkanzlei Beispiel";
                zv.RepresentativeCountry = "DE";
                zv.DefaultZustellvertreter = true;
                maske.Representatives.Add(zv);
                maske.RepresentativesToUpdate = "0";
                var lieferant = program.Data.GetNewMaskeSupplierList();
                lieferant.NameFree = "Hotel Roma";
                lieferant.CountryCode = "IT";
                maske.Supplier.Add(lieferant);
                maske.SupplierToUpdate = "0";
                maske.UseProxy = true;
                maske.ProxyAddress = "127.0.0.1";

                // The assignment triggers the save, and the mask read next must be a different
                // instance, so the checks read stored values and not the edited object.
                settings.State[VVproBusinessLogic.KeyPrefix + "GUIAnbindung.EinstellungenSpeichern"] = maske;

                var shown = (IEinstellungenMaske)settings.State[VVproBusinessLogic.EinstellungenMaskeKey];
                Assert.NotSame(maske, shown);
                Assert.Equal("Muster GmbH", shown.ApplicantNameFree);
                Assert.Equal("62.01", shown.NaceCodes.Single().Code);
                Assert.Equal("DE89370400440532013000", shown.Bankaccounts.Single().IBAN);
                Assert.True(shown.Representatives.Single(r => r.RepresentativeNameFree == "Steuerkanzlei Beispiel").DefaultZustellvertreter);
                Assert.Equal("Hotel Roma", shown.Supplier.Single().NameFree);
                Assert.True(shown.UseProxy);
                // The proxy address is stored as a global setting and can be read through the
                // settings manager.
                Assert.Equal("127.0.0.1", program.Get<IVVproEinstellungenManager>().ReadEinstellung(EinstellungenScope.Global, Einstellungen.ProxyAddress));
                Assert.Equal(mandant, program.Torderel.Applicant.IdMandant);

                // Bank accounts from SDD: a new IBAN is taken over, a known one not twice.
                var sddKonto = new Torderel.Ixrenex.VVpro.ExternalComponents.Bankverbindung { AdressatId = System.Guid.NewGuid(), AdressatBezeichnung = "Muster GmbH", IBAN = "AT61 1904 3002 3457 3201", BIC = "BKAUATWW", Waehrung = "EUR" };
                var known = new Torderel.Ixrenex.VVpro.ExternalComponents.Bankverbindung { AdressatId = sddKonto.AdressatId, AdressatBezeichnung = "Muster GmbH", IBAN = "DE89370400440532013000" };
                // The addressee double answers only its Bankverbindungen property, and any other
                // member it is asked for throws NotSupportedException.
                var adressat = InterfaceDouble<Torderel.Ixrenex.VVpro.ExternalComponents.ISddAdressat>.Create(new Dictionary<string, System.Func<object[], object>>
                {
                    { "Bankverbindungen", args => new List<Torderel.Ixrenex.VVpro.ExternalComponents.Bankverbindung> { sddKonto, known } }
                });
                settings.State[VVproBusinessLogic.KeyPrefix + "GUIAnbindung.UebergabeBankkontoAusSDD"] = new List<Torderel.Ixrenex.VVpro.ExternalComponents.ISddAdressat> { adressat };
                var withSdd = (IEinstellungenMaske)settings.State[VVproBusinessLogic.EinstellungenMaskeKey];
                // The spaced IBAN comes back without spaces, and the IBAN already on the mask is
                // kept once, giving exactly two entries, sorted so order does not matter.
                Assert.Equal(new[] { "AT611904300234573201", "DE89370400440532013000" }, withSdd.Bankaccounts.Select(b => b.IBAN).OrderBy(i => i).ToArray());
                // Later steps use this reloaded mask, whose accounts carry stored ids.
                shown = withSdd;

                // A bank account in use by an application is not deleted: it is listed as not deletable.
                int idKonto = shown.Bankaccounts.Single(b => b.IBAN.StartsWith("DE")).Id;
                var antrag = program.Data.GetNewAntragMaske();
                antrag.RefundCountry = "IT";
                antrag.IdDetailedBankAccount = idKonto;
                // Saving an application that points at the account puts the account in use.
                program.Logic.SaveAntrag(antrag);
                shown.BankaccountsToDelete = idKonto.ToString();
                settings.State[VVproBusinessLogic.KeyPrefix + "GUIAnbindung.EinstellungenSpeichern"] = shown;
                var after = (IEinstellungenMaske)settings.State[VVproBusinessLogic.EinstellungenMaskeKey];
                // The requested id comes back in BankaccountsNoDelete, and the account can still
                // be read.
                Assert.Equal(idKonto.ToString(), after.BankaccountsNoDelete);
                Assert.NotNull(program.Data.ReadSingleDetailedBankAccount(idKonto));
            }
        }

        [Fact]
        public void RegistrationChecklist_AndAdviserClientNumber_AreStored_ArchivingIsRefusedByTheLicence()
        {
            using (var program = new VVproProgram())
            {
                int mandant = program.StartForNewClient(2002, 4711);
                var zv = program.Data.CreateInstance<Torderel.Ixrenex.VVpro.Data.IRepresentative>();
                zv.NameFree = "Kanzlei";
                zv.IsActive = true;
                // WriteRepresentative returns the stored record, and keeping it gives the
                // IdRepresentative used below.
                zv = program.Data.WriteRepresentative(zv);

                program.Screen.State[VVproBusinessLogic.KeyPrefix + "GUIAnbindung.RegistrierungsCheckliste"] = zv.IdRepresentative;
                var schritte = (RegistrierungsProzessSchritte)program.Screen.State[VVproBusinessLogic.RegistrierungsSchritteKey];
                Assert.False(schritte.Schritt1_BopRegistrierungErfolgt);
                schritte.Schritt1_BopRegistrierungErfolgt = true;
                schritte.Schritt5_AntragELMA5Freischaltung = true;
                // Writing the edited steps back stores them, so GetRegistrierungsstatus then shows
                // steps 1 and 5 set and step 6 still unset.
                program.Screen.State[VVproBusinessLogic.KeyPrefix + "GUIAnbindung.RegistrierungsProzessSchritteErgebnis"] = schritte;
                var read = program.Logic.GetRegistrierungsstatus(zv.IdRepresentative);
                Assert.True(read.Schritt1_BopRegistrierungErfolgt && read.Schritt5_AntragELMA5Freischaltung && !read.Schritt6_ELMA5ZertifikatGeneriert);

                program.Screen.State["BeraterNummer"] = "4712";
                program.Screen.State["MandantNummer"] = "3003";
                // These keys carry no prefix; SaveAndClose stores the client number "3003" as the
                // integer 3003, while the adviser number stays text in the current context.
                program.Screen.State["Torderel.Ixrenex.VVpro.SelectBeraterMandantNummer.SaveAndClose"] = true;
                Assert.Equal(3003, program.Data.ReadSingleMandant(mandant).Mandantennummer);
                Assert.Equal("4712", program.Torderel.CurrentContext.BeraterNummer);

                // Archiving is refused with modal message EVV00204 and leaves
                // ArchivierenWiederherstellen empty.
                Assert.False(program.Logic.ArchiviereMandant());
                Assert.Contains("EVV00204", program.Messages.Modal);
                Assert.Null(program.Screen.State["ArchivierenWiederherstellen"]);
            }
        }
    }
}

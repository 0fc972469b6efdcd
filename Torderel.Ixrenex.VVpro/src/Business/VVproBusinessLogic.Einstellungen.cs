/*
 * Serves the settings screen through the work item state. LoadEinstellungen assembles the mask
 * from the applicant, representatives, bank accounts, suppliers and global settings and publishes
 * it under EinstellungenMaskeKey. SaveEinstellungen writes the mask back entity by entity, then
 * calls LoadEinstellungen to republish it. The in-use predicates keep referenced entries from
 * being deleted and mark them in the mask. State-change handlers bring in SDD bank accounts, keep
 * the registration checklist of the representative chosen first, and update the adviser and client
 * numbers, while ArchiviereMandant puts archiving behind the usage control.
 */
namespace Torderel.Ixrenex.VVpro.Business
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Torderel.Framework.StateModel;
    using Torderel.Ixrenex.VVpro.Data;
    using Torderel.Ixrenex.VVpro.Interface;
    using Torderel.Ixrenex.VVpro.Interface.States;

    /// <summary>
    /// The settings requests of the settings screen: the settings mask (applicant, representatives,
    /// bank accounts, suppliers, global settings) loaded and saved, the registration checklist of a
    /// representative, the change of adviser and client number, and archiving a client (behind the
    /// usage control).
    /// </summary>
    public partial class VVproBusinessLogic
    {
        /// <summary>
        /// State key under which the current settings mask is published. OnUebergabeBankkontoAusSDD
        /// reloads the mask only when something is stored here.
        /// </summary>
        public const string EinstellungenMaskeKey = KeyPrefix + "GUIAnbindung.EinstellungenMaske";
        /// <summary>
        /// State key for the checklist steps of the selected representative. It is set both when a
        /// checklist is opened and when its result is saved.
        /// </summary>
        public const string RegistrierungsSchritteKey = KeyPrefix + "GUIAnbindung.RegistrierungsProzessSchritte";
        /// <summary>
        /// Remembers which representative the checklist belongs to.
        /// OnRegistrierungsProzessSchritteErgebnis saves nothing until OnRegistrierungsCheckliste
        /// has set it.
        /// </summary>
        internal const string ChecklistRepresentativeKey = KeyPrefix + "Registrierung.IdZustellvertreter";

        /// <summary>
        /// Stored step keys. Index i matches step i+1 both in Registrierungsstatus and in the
        /// values array of SaveRegistrierungsstatus, so the order here must match theirs.
        /// </summary>
        private static readonly string[] ProzessSchrittKeys =
        {
            "Schritt1_BopRegistrierungErfolgt", "Schritt2_ElsterRegistrierungErfolgt", "Schritt3_ElsterBasisKontoAktiviert",
            "Schritt4_ErstmalligerElsterPortalLogin", "Schritt5_AntragELMA5Freischaltung", "Schritt6_ELMA5ZertifikatGeneriert"
        };

        /// <summary>The settings mask of the current client, published for the settings screen.</summary>
        public IEinstellungenMaske LoadEinstellungen()
        {
            var data = this.Data;
            int idMandant = this.Mandant;
            var maske = data.GetNewEinstellungenMaske();
            // The client's first applicant, if there is one. Without one, the applicant fields and
            // idApplicant keep the values of the new mask.
            var applicant = data.ReadAllApplicant().FirstOrDefault(a => a.IdMandant == idMandant);
            if (applicant != null)
            {
                maske.idApplicant = applicant.IdApplicant;
                maske.ApplicantNameFree = applicant.NameFree;
                maske.ApplicantStreet = applicant.Street;
                maske.ApplicantBuildingIdentifier = applicant.BuildingIdentifier;
                maske.ApplicantCity = applicant.City;
                maske.ApplicantPostCode = applicant.PostCode;
                maske.ApplicantEmailAddress = applicant.EmailAddress;
                maske.ApplicantTelephoneNumber = applicant.TelephoneNumber;
                maske.ApplicantCountry = applicant.CountryCode;
                maske.ApplicantTaxReferenceNumber = applicant.TaxReferenceNumber;
                maske.ApplicantVATIdentificationNumber = applicant.VatIdentificationNumber;
                maske.ApplicantUseDefaultProRata = applicant.UseDefaultProRata;
                maske.ApplicantDefaultProRataValue = applicant.DefaultProRataValue;
            }

            maske.NaceCodes = new List<INaceCode>();
            // The NACE list is stored as one semicolon-joined string; empty parts are dropped and
            // ids count from 1. Example: "01.11;;47.19" gives Id 1 for 01.11 and Id 2 for 47.19,
            // each with its stored description or null.
            foreach (string code in (applicant?.DefaultBusinessDescriptionList ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var nace = data.GetNewNaceCode();
                nace.Id = maske.NaceCodes.Count + 1;
                nace.Code = code;
                nace.Beschreibung = data.ReadSingleBusinessDescription(code)?.Bezeichnung;
                maske.NaceCodes.Add(nace);
            }

            // The company version has no representatives of its own choice: the client's fixed one holds its BZSt registration.
            var lfu = this.Services.Get<IEuvvLfUManager>(true);
            // Outside that mode every active representative is listed, not only those used by this
            // client.
            maske.Representatives = lfu.LfUModusAktiv
                ? new List<IMaskeRepresentatives> { this.ToMaske(data.ReadSingleRepresentative(lfu.GetOrCreateNewFixedZustellvertreterIdFuerLfuLeistung(idMandant))) }
                : data.ReadAllRepresentative().Where(r => r.IsActive).Select(r => this.ToMaske(r)).ToList();
            maske.Bankaccounts = ObjectCopyManager.ActiveBankAccounts(data, idMandant);
            maske.Supplier = ObjectCopyManager.ActiveSuppliers(data, idMandant).ToList();
            // Each NoDelete list is the semicolon-joined ids that are in use, for example "3;7".
            // Bank accounts and suppliers in use get the same string as their NoChange list.
            maske.RepresentativesNoDelete = string.Join(";", maske.Representatives.Select(r => r.idRepresentative).Where(RepresentativesInUse(data)));
            maske.BankaccountsNoDelete = maske.BankaccountsNoChange = string.Join(";", maske.Bankaccounts.Select(b => b.Id).Where(BankaccountsInUse(data, idMandant)));
            maske.SupplierNoDelete = maske.SupplierNoChange = string.Join(";", maske.Supplier.Select(s => s.Id).Where(SuppliersInUse(data, idMandant)));

            var settings = this.Services.Get<IVVproEinstellungenManager>(true);
            // True only when the stored text equals "True" ignoring case, which is what
            // SaveEinstellungen writes through bool.ToString. Any other text, or null, reads as
            // false.
            maske.UseProxy = string.Equals(settings.ReadEinstellung(EinstellungenScope.Global, Einstellungen.UseProxy), bool.TrueString, StringComparison.OrdinalIgnoreCase);
            maske.ProxyAddress = settings.ReadEinstellung(EinstellungenScope.Global, Einstellungen.ProxyAddress);
            maske.ProxyPort = settings.ReadEinstellung(EinstellungenScope.Global, Einstellungen.ProxyPort);
            maske.ProxyUsername = settings.ReadEinstellung(EinstellungenScope.Global, Einstellungen.ProxyUsername);
            maske.ProxyPasswort = settings.ReadEinstellung(EinstellungenScope.Global, Einstellungen.ProxyPasswort);
            maske.DDMADefaultBereich = settings.ReadEinstellung(EinstellungenScope.Global, Einstellungen.defaultDDMABereich);
            maske.DDMADefaultOrdner = settings.ReadEinstellung(EinstellungenScope.Global, Einstellungen.defaultDDMAOrdner);
            maske.DDMADefaultRegister = settings.ReadEinstellung(EinstellungenScope.Global, Einstellungen.defaultDDMARegister);
            // Publishing lets the screen bind to the mask. SaveEinstellungen and the SDD handler
            // republish it by calling this method again.
            this.WorkItemOrFail.State[EinstellungenMaskeKey] = maske;
            return maske;
        }

        /// <summary>
        /// Only a mask value triggers a save; any other new value is ignored.
        /// </summary>
        [StateChanged(KeyPrefix + "GUIAnbindung.EinstellungenSpeichern")]
        public void OnEinstellungenSpeichern(object sender, StateChangedEventArgs e)
        {
            var maske = e.NewValue as IEinstellungenMaske;
            if (maske != null)
            {
                this.SaveEinstellungen(maske);
            }
        }

        /// <summary>
        /// Writes the settings mask: the applicant, the representatives, bank accounts and suppliers
        /// listed to update or delete (one in use by an application or receipt is not deleted), and
        /// the global settings; then publishes the mask read back (with the entries in use).
        /// </summary>
        public void SaveEinstellungen(IEinstellungenMaske maske)
        {
            var data = this.Data;
            int idMandant = this.Mandant;
            // Resolution order: first the mask's applicant id (0 means none), then the client's
            // first applicant, then a new instance. Whichever is found is then bound to the
            // current client.
            var applicant = (maske.idApplicant == 0 ? null : data.ReadSingleApplicant(maske.idApplicant))
                ?? data.ReadAllApplicant().FirstOrDefault(a => a.IdMandant == idMandant)
                ?? data.CreateInstance<IApplicant>();
            applicant.IdMandant = idMandant;
            applicant.NameFree = maske.ApplicantNameFree;
            applicant.Street = maske.ApplicantStreet;
            applicant.BuildingIdentifier = maske.ApplicantBuildingIdentifier;
            applicant.City = maske.ApplicantCity;
            applicant.PostCode = maske.ApplicantPostCode;
            applicant.EmailAddress = maske.ApplicantEmailAddress;
            applicant.TelephoneNumber = maske.ApplicantTelephoneNumber;
            applicant.CountryCode = maske.ApplicantCountry;
            applicant.TaxReferenceNumber = maske.ApplicantTaxReferenceNumber;
            applicant.VatIdentificationNumber = maske.ApplicantVATIdentificationNumber;
            applicant.UseDefaultProRata = maske.ApplicantUseDefaultProRata;
            applicant.DefaultProRataValue = maske.ApplicantDefaultProRataValue;
            // A null NACE list keeps the stored string, while an empty list clears it.
            applicant.DefaultBusinessDescriptionList = maske.NaceCodes == null ? applicant.DefaultBusinessDescriptionList : string.Join(";", maske.NaceCodes.Select(n => n.Code));
            data.WriteApplicant(applicant);

            // Ids come from the mask's ToUpdate list, and an id with no matching mask entry is
            // skipped. An id of 0 or below, or one that is no longer stored, creates a new
            // representative.
            foreach (int id in Ids(maske.RepresentativesToUpdate))
            {
                var source = maske.Representatives?.FirstOrDefault(r => r.idRepresentative == id);
                if (source == null)
                {
                    continue;
                }

                var representative = (id > 0 ? data.ReadSingleRepresentative(id) : null) ?? data.CreateInstance<IRepresentative>();
                representative.NameFree = source.RepresentativeNameFree;
                representative.Street = source.RepresentativeStreet;
                representative.BuildingIdentifier = source.RepresentativeBuildingIdentifier;
                representative.City = source.RepresentativeCity;
                representative.PostCode = source.RepresentativePostCode;
                representative.EmailAddress = source.RepresentativeEmailAddress;
                representative.TelephoneNumber = source.RepresentativeTelephoneNumber;
                representative.CountryCode = source.RepresentativeCountry;
                representative.TaxReferenceNumber = source.RepresentativeTaxReferenceNumber;
                representative.VatIdentificationNumber = source.RepresentativeVATIdentificationNumber;
                representative.BZStNr = source.BZStNr;
                representative.BZStAccountId = source.BZStAccountId;
                // The certificate is dropped only when the id marked for deletion equals the
                // current one. Example: IdZertifikat 12 with IdZertifikatToDelete 12 stores null;
                // with 9 it keeps 12.
                representative.IdZertifikatBlob = source.IdZertifikatToDelete.HasValue && source.IdZertifikatToDelete == source.IdZertifikat ? null : source.IdZertifikat;
                representative.IsActive = true;
                // Falls back to the instance when the write returns null. The id written back into
                // the mask entry is the one the default setting below uses.
                representative = data.WriteRepresentative(representative) ?? representative;
                source.idRepresentative = representative.IdRepresentative;
                if (source.DefaultZustellvertreter)
                {
                    // Client-scoped setting. When several entries are marked default, the last one
                    // processed wins.
                    this.Services.Get<IVVproEinstellungenManager>(true).WriteEinstellung(EinstellungenScope.Mandant, Einstellungen.defaultRepresentativeId, representative.IdRepresentative.ToString(CultureInfo.InvariantCulture));
                }
            }

            // Deletes run after updates. An id used by any application, of any client, stays
            // stored and no message is given.
            foreach (int id in Ids(maske.RepresentativesToDelete))
            {
                var representative = data.ReadSingleRepresentative(id);
                if (representative == null)
                {
                    continue;
                }

                if (!RepresentativesInUse(data)(id))
                {
                    data.DeleteSingleRepresentative(representative);
                }
            }

            foreach (int id in Ids(maske.BankaccountsToUpdate))
            {
                var source = maske.Bankaccounts?.FirstOrDefault(b => b.Id == id);
                if (source == null)
                {
                    continue;
                }

                // Same create-or-update rule as for representatives, and every written account is
                // set active.
                var account = (id > 0 ? data.ReadSingleDetailedBankAccount(id) : null) ?? data.CreateInstance<IDetailedBankAccount>();
                account.IdMandant = idMandant;
                account.OwnerType = source.OwnerType;
                account.OwnerName = source.OwnerName;
                account.Iban = source.IBAN;
                account.Bic = source.BIC;
                account.Currency = source.Currency;
                account.IsActive = true;
                // The object returned by the write, or the instance when that is null, supplies
                // the id put back into the mask entry.
                source.Id = (data.WriteDetailedBankAccount(account) ?? account).IdDetailedBankAccount;
            }

            foreach (int id in Ids(maske.BankaccountsToDelete))
            {
                var account = data.ReadSingleDetailedBankAccount(id);
                if (account == null)
                {
                    continue;
                }

                // The in-use check uses the stored account's own client, not the current one.
                if (!BankaccountsInUse(data, account.IdMandant)(id))
                {
                    data.DeleteSingleDetailedBankAccount(account);
                }
            }

            foreach (int id in Ids(maske.SupplierToUpdate))
            {
                var source = maske.Supplier?.FirstOrDefault(s => s.Id == id);
                if (source == null)
                {
                    continue;
                }

                var supplier = (id > 0 ? data.ReadSingleSupplier(id) : null) ?? data.CreateInstance<ISupplier>();
                supplier.IdMandant = idMandant;
                supplier.NameFree = source.NameFree;
                supplier.Street = source.Street;
                supplier.BuildingIdentifier = source.BuildingIdentifier;
                supplier.PostCode = source.PostCode;
                supplier.City = source.City;
                supplier.CountryCode = source.CountryCode;
                supplier.VatIdentificationNumber = source.UstID;
                supplier.IsFavorite = source.isFavorite;
                supplier.IsActive = true;
                source.Id = (data.WriteSupplier(supplier) ?? supplier).IdSupplier;
            }

            foreach (int id in Ids(maske.SupplierToDelete))
            {
                var supplier = data.ReadSingleSupplier(id);
                if (supplier == null)
                {
                    continue;
                }

                // Same rule as for bank accounts: a supplier referenced by a receipt of its client
                // is kept.
                if (!SuppliersInUse(data, supplier.IdMandant)(id))
                {
                    data.DeleteSingleSupplier(supplier);
                }
            }

            var settings = this.Services.Get<IVVproEinstellungenManager>(true);
            // Stored as "True" or "False", which LoadEinstellungen compares ignoring case.
            settings.WriteEinstellung(EinstellungenScope.Global, Einstellungen.UseProxy, maske.UseProxy.ToString());
            settings.WriteEinstellung(EinstellungenScope.Global, Einstellungen.ProxyAddress, maske.ProxyAddress);
            settings.WriteEinstellung(EinstellungenScope.Global, Einstellungen.ProxyPort, maske.ProxyPort);
            settings.WriteEinstellung(EinstellungenScope.Global, Einstellungen.ProxyUsername, maske.ProxyUsername);
            settings.WriteEinstellung(EinstellungenScope.Global, Einstellungen.ProxyPasswort, maske.ProxyPasswort);
            settings.WriteEinstellung(EinstellungenScope.Global, Einstellungen.defaultDDMABereich, maske.DDMADefaultBereich);
            settings.WriteEinstellung(EinstellungenScope.Global, Einstellungen.defaultDDMAOrdner, maske.DDMADefaultOrdner);
            settings.WriteEinstellung(EinstellungenScope.Global, Einstellungen.defaultDDMARegister, maske.DDMADefaultRegister);
            // Reloading republishes the mask with the ids and in-use lists as they are now stored.
            this.LoadEinstellungen();
        }

        /// <summary>
        /// The representatives that applications use, the client's bank accounts and suppliers that its applications
        /// and receipts use: such an entry is not deleted (the mask's NoDelete lists) nor changed in place (NoChange).
        /// An application without a representative holds none (NULL, which its typed field cannot read).
        /// </summary>
        private static Func<int, bool> RepresentativesInUse(IDataManager data) => new HashSet<int>(data.ReadAllVATRefundApplication().Select(a => a["IdRepresentative"]).OfType<int>()).Contains;

        /// <summary>
        /// Each predicate is a HashSet's Contains, built once per call, so many ids are checked
        /// against a single read. OfType&lt;int&gt; drops applications without a bank account.
        /// </summary>
        private static Func<int, bool> BankaccountsInUse(IDataManager data, int idMandant) => new HashSet<int>(data.ReadAntraegeFuerMandant(idMandant).Select(a => a.IdDetailedBankAccount).OfType<int>()).Contains;

        /// <summary>
        /// Receipts without a supplier are dropped the same way.
        /// </summary>
        private static Func<int, bool> SuppliersInUse(IDataManager data, int idMandant) => new HashSet<int>(data.ReadBelegeFuerMandant(idMandant).Select(b => b.IdSupplier).OfType<int>()).Contains;

        /// <summary>The client's SDD addressee with its bank accounts, published for the SDD bank account screen.</summary>
        public IList<Torderel.Ixrenex.VVpro.ExternalComponents.ISddAdressat> LoadSddBankkonten()
        {
            Guid sddMandant;
            var sdd = this.Services.Get<Torderel.Ixrenex.VVpro.ExternalComponents.ISddAccess>();
            // The SDD access is optional. Without it, or when the client GUID does not parse, the
            // list is empty and nothing is published.
            var list = sdd != null && Guid.TryParse(this.Torderel.CurrentContext.SddMandantGuid, out sddMandant)
                ? sdd.GetExistingSddAdressatenFromBrowsing(sddMandant)
                : new List<Torderel.Ixrenex.VVpro.ExternalComponents.ISddAdressat>();
            // The screen lists the first addressee's bank accounts: an addressee without any (a client without central data) is not handed over.
            if (list.Count > 0 && list[0].Bankverbindungen != null)
            {
                this.WorkItemOrFail.State[KeyPrefix + "GUIAnbindung.UebergebeneSDDBankkontoAnzeigen"] = list;
            }

            // The list is returned even when it was not published.
            return list;
        }

        /// <summary>The SDD bank accounts handed over become the client's bank accounts (one with an IBAN the client has is not added again).</summary>
        [StateChanged(KeyPrefix + "GUIAnbindung.UebergabeBankkontoAusSDD")]
        public void OnUebergabeBankkontoAusSDD(object sender, StateChangedEventArgs e)
        {
            var adressaten = e.NewValue as IList<Torderel.Ixrenex.VVpro.ExternalComponents.ISddAdressat>;
            if (adressaten == null)
            {
                return;
            }

            var data = this.Data;
            int idMandant = this.Mandant;
            // IBANs are compared without spaces and ignoring case, so "DE12 3456" matches
            // "de123456". The set also takes in each added IBAN, so an IBAN repeated among the
            // handed-over accounts is added only once.
            var ibans = new HashSet<string>(data.ReadBankverbindungFuerMandant(idMandant).Select(b => (b.Iban ?? string.Empty).Replace(" ", string.Empty)), StringComparer.OrdinalIgnoreCase);
            foreach (var bank in adressaten.Where(a => a.Bankverbindungen != null).SelectMany(a => a.Bankverbindungen))
            {
                string iban = (bank.IBAN ?? string.Empty).Replace(" ", string.Empty);
                // Empty IBANs are skipped as well.
                if (iban.Length == 0 || !ibans.Add(iban))
                {
                    continue;
                }

                var account = data.CreateInstance<IDetailedBankAccount>();
                account.IdMandant = idMandant;
                // The owner is the differing account holder when one is given, otherwise the
                // addressee's name; the currency defaults to EUR.
                account.OwnerName = string.IsNullOrEmpty(bank.AbwKontoinhaber) ? bank.AdressatBezeichnung : bank.AbwKontoinhaber;
                account.Iban = iban;
                account.Bic = bank.BIC;
                account.Currency = string.IsNullOrEmpty(bank.Waehrung) ? "EUR" : bank.Waehrung;
                account.SddGuId = bank.AdressatId.ToString();
                // DateTime.MinValue is treated as no timestamp and stored as null.
                account.SddTimestamp = bank.BankverbindungTimestamp == DateTime.MinValue ? (DateTime?)null : bank.BankverbindungTimestamp;
                data.WriteDetailedBankAccount(account);
            }

            // Reloads only when the settings mask is already published, so an open screen shows
            // the new accounts.
            if (this.WorkItemOrFail.State[EinstellungenMaskeKey] != null)
            {
                this.LoadEinstellungen();
            }
        }

        [StateChanged(KeyPrefix + "GUIAnbindung.RegistrierungsCheckliste")]
        public void OnRegistrierungsCheckliste(object sender, StateChangedEventArgs e)
        {
            // Only an int, the representative id, is accepted. It is stored before the steps so
            // that the later result handler knows whose steps to save.
            if (e.NewValue is int)
            {
                this.WorkItemOrFail.State[ChecklistRepresentativeKey] = e.NewValue;
                this.WorkItemOrFail.State[RegistrierungsSchritteKey] = this.GetRegistrierungsstatus((int)e.NewValue);
            }
        }

        [StateChanged(KeyPrefix + "GUIAnbindung.RegistrierungsProzessSchritteErgebnis")]
        public void OnRegistrierungsProzessSchritteErgebnis(object sender, StateChangedEventArgs e)
        {
            var id = this.WorkItemOrFail.State[ChecklistRepresentativeKey];
            // Nothing is saved before a checklist was opened, or when the result is not a step
            // set.
            if (id is int && e.NewValue is RegistrierungsProzessSchritte)
            {
                this.SaveRegistrierungsstatus((int)id, (RegistrierungsProzessSchritte)e.NewValue);
            }
        }

        /// <summary>
        /// Reads every stored step row and filters it in memory.
        /// </summary>
        public RegistrierungsProzessSchritte GetRegistrierungsstatus(int idZustellvertreter) => Registrierungsstatus(this.Data.ReadAllBZStRegistrierungsprozess(), idZustellvertreter);

        /// <summary>The registration steps of a representative among the stored steps, one row a step ("1" = done).</summary>
        public static RegistrierungsProzessSchritte Registrierungsstatus(IEnumerable<IBZStRegistrierungsprozess> prozesse, int idZustellvertreter)
        {
            // Only rows of that representative with status "1" count; any other status text, or a
            // missing row, means not done. Repeated rows for one key do no harm, because they are
            // collected in a set.
            var done = new HashSet<string>(prozesse
                .Where(p => p.IdRepresentative == idZustellvertreter && p.ProzessSchrittStatus == "1")
                .Select(p => p.ProzessSchrittKey));
            return new RegistrierungsProzessSchritte
            {
                Schritt1_BopRegistrierungErfolgt = done.Contains(ProzessSchrittKeys[0]),
                Schritt2_ElsterRegistrierungErfolgt = done.Contains(ProzessSchrittKeys[1]),
                Schritt3_ElsterBasisKontoAktiviert = done.Contains(ProzessSchrittKeys[2]),
                Schritt4_ErstmalligerElsterPortalLogin = done.Contains(ProzessSchrittKeys[3]),
                Schritt5_AntragELMA5Freischaltung = done.Contains(ProzessSchrittKeys[4]),
                Schritt6_ELMA5ZertifikatGeneriert = done.Contains(ProzessSchrittKeys[5])
            };
        }

        public void SaveRegistrierungsstatus(int idZustellvertreter, RegistrierungsProzessSchritte schritte)
        {
            var data = this.Data;
            bool[] values =
            {
                schritte.Schritt1_BopRegistrierungErfolgt, schritte.Schritt2_ElsterRegistrierungErfolgt, schritte.Schritt3_ElsterBasisKontoAktiviert,
                schritte.Schritt4_ErstmalligerElsterPortalLogin, schritte.Schritt5_AntragELMA5Freischaltung, schritte.Schritt6_ELMA5ZertifikatGeneriert
            };
            var stored = data.ReadAllBZStRegistrierungsprozess().Where(p => p.IdRepresentative == idZustellvertreter).ToList();
            for (int i = 0; i < ProzessSchrittKeys.Length; i++)
            {
                // Reuses the stored row for each key or creates one, so after the loop all six
                // keys exist for the representative with "1" or "0".
                var row = stored.FirstOrDefault(p => p.ProzessSchrittKey == ProzessSchrittKeys[i]) ?? data.CreateInstance<IBZStRegistrierungsprozess>();
                row.IdRepresentative = idZustellvertreter;
                row.ProzessSchrittKey = ProzessSchrittKeys[i];
                row.ProzessSchrittStatus = values[i] ? "1" : "0";
                data.WriteBZStRegistrierungsprozess(row);
            }

            // Publishes the saved steps, the same value that Registrierungsstatus would now read
            // back.
            this.WorkItemOrFail.State[RegistrierungsSchritteKey] = schritte;
        }

        /// <summary>The new adviser and client number of the selection screen become the client's.</summary>
        [StateChanged("Torderel.Ixrenex.VVpro.SelectBeraterMandantNummer.SaveAndClose")]
        public void OnBeraterMandantNummerSaveAndClose(object sender, StateChangedEventArgs e)
        {
            int berater;
            int mandant;
            // Both numbers are read from state as text and must parse and be positive. For
            // example, "0" or "12a" leaves the assignment unchanged.
            if (int.TryParse(Convert.ToString(this.WorkItemOrFail.State["BeraterNummer"], CultureInfo.InvariantCulture), out berater)
                && int.TryParse(Convert.ToString(this.WorkItemOrFail.State["MandantNummer"], CultureInfo.InvariantCulture), out mandant)
                && berater > 0 && mandant > 0)
            {
                this.Torderel.UpdateBeraterMandantZuordnung(berater, mandant);
            }
        }

        /// <summary>
        /// Archiving the current client: allowed only by the usage control (refused: its message,
        /// nothing archived); when allowed the progress text "ArchivierenWiederherstellen" is set
        /// for the archive screen.
        /// </summary>
        public bool ArchiviereMandant()
        {
            var context = this.Torderel.CurrentContext;
            int berater, mandant, jahr;
            // Unparsable context numbers become 0 through TryParse and are passed to the usage
            // control as 0.
            int.TryParse(context.BeraterNummer, out berater);
            int.TryParse(context.MandantNummer, out mandant);
            int.TryParse(context.Jahr, out jahr);
            var kontext = new NuzungskontrolleKontext { BeraterNummer = berater, MandantNummer = mandant, VeranlagungsJahr = jahr };
            var creator = this.Services.Get<INutzungskontrolleCreator>();
            // Without a usage control creator, archiving is refused, and since the message also
            // needs the creator, no message is shown.
            if (creator == null || !creator.CreateNutzungskontrolle(kontext).ArchivierenUndEinspielenErlaubt())
            {
                creator?.CreateNutzungskontrolleMeldungen(kontext).ZeigeArchivierenUndEinspielenVerbotenMeldung(this.Torderel.IRWPlugInModeEnabled);
                return false;
            }

            // Allowed: the archive screen (ArchivFortschrittsanzeigeView) shows the progress text and
            // the data layer's archive target (IDataManagerArchivTarget of Torderel.Ixrenex.VVpro.DapEntry.Interface) takes the client.
            this.WorkItemOrFail.State["ArchivierenWiederherstellen"] = "Mandant wird archiviert ...";
            return true;
        }

        private IMaskeRepresentatives ToMaske(IRepresentative r)
        {
            var m = this.Data.GetNewMaskeRepresentativesList();
            m.idRepresentative = r.IdRepresentative;
            m.RepresentativeNameFree = r.NameFree;
            m.RepresentativeStreet = r.Street;
            m.RepresentativeBuildingIdentifier = r.BuildingIdentifier;
            m.RepresentativeCity = r.City;
            m.RepresentativePostCode = r.PostCode;
            m.RepresentativeEmailAddress = r.EmailAddress;
            m.RepresentativeTelephoneNumber = r.TelephoneNumber;
            m.RepresentativeCountry = r.CountryCode;
            m.RepresentativeTaxReferenceNumber = r.TaxReferenceNumber;
            m.RepresentativeVATIdentificationNumber = r.VatIdentificationNumber;
            m.IdZertifikat = r.IdZertifikatBlob;
            m.BZStNr = r.BZStNr;
            m.BZStAccountId = r.BZStAccountId;
            // Read once per representative. The mask flag is true when the client-scoped default
            // id equals this representative's id in invariant form.
            string defaultId = this.Services.Get<IVVproEinstellungenManager>(true).ReadEinstellung(EinstellungenScope.Mandant, Einstellungen.defaultRepresentativeId);
            m.DefaultZustellvertreter = defaultId == r.IdRepresentative.ToString(CultureInfo.InvariantCulture);
            return m;
        }

        private static IEnumerable<int> Ids(string list)
        {
            // Accepts ';' or ',' as separators, trims each part and skips parts that are not
            // integers. Example: "3, 7;x;-1" yields 3, 7 and -1, and null yields nothing.
            foreach (string part in (list ?? string.Empty).Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int id;
                if (int.TryParse(part.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
                {
                    yield return id;
                }
            }
        }
    }
}

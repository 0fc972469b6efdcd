/*
 * Builds the screen objects of the VAT refund data from stored records and writes duplicates of
 * stored records. Every method reads through the data manager resolved from the work item and
 * creates an empty screen object through the data manager's factory methods. It then fills that
 * object field by field and adds looked-up data such as currency, bank account, applicant,
 * supplier, goods descriptions and digital receipt. The duplicate methods read the source, write a
 * new record and then copy the dependent rows onto the new record's id; the package duplicate
 * reuses the application duplicate for each of its applications. The two static helpers build
 * choice lists and take the data manager as an argument.
 */
namespace Torderel.Ixrenex.VVpro.Business
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using Torderel.Framework.ObjectBuilder;
    using Torderel.Framework.PlugInModel;
    using Torderel.Framework.ServiceModel;
    using Torderel.Framework.WorkItemModel;
    using Torderel.Ixrenex.VVpro.Data;
    using Torderel.Ixrenex.VVpro.Interface.States;

    /// <summary>
    /// Copies the stored applications, packages and receipts into the objects the screens show
    /// (overview rows and masks) and duplicates an application.
    /// </summary>
    [Service(typeof(IObjectCopyManager))]
    public class ObjectCopyManager : IObjectCopyManager
    {
        /// <summary>
        /// The work item whose services give the data manager, the program manager and the
        /// calculation manager.
        /// </summary>
        private readonly WorkItem workItem;

        [InjectionConstructor]
        public ObjectCopyManager([ServiceDependency] WorkItem workItem)
        {
            this.workItem = workItem;
        }

        /// <summary>
        /// Resolves the data manager again on every access; the methods copy it into a local once
        /// and use that local for all their reads.
        /// </summary>
        private IDataManager Data => this.workItem.Services.Get<IDataManager>(true);

        /// <summary>An overview row of the application: its data, the refund country's currency and the sum of its receipts' refundable VAT.</summary>
        public IAntragUebersicht CopyApplicationToIAntragUebersicht(IVATRefundApplication antrag)
        {
            var data = this.Data;
            var item = data.GetNewAntragUebersicht();
            item.Id = antrag.IdVatRefundApplication;
            item.IdVATRefundApplicationPackage = antrag.IdVatRefundApplicationPackage;
            item.RefundPeriodStart = antrag.RefundPeriodStart;
            item.RefundPeriodEnd = antrag.RefundPeriodEnd;
            item.RefundCountry = antrag.IdCountryIsoCode;
            // No country means no currency; otherwise the currency is looked up for the country as
            // it stood at the start of the refund period.
            item.RefundCountryCurrency = string.IsNullOrEmpty(antrag.IdCountryIsoCode) ? null : data.GetCountryCurrency(antrag.IdCountryIsoCode, antrag.RefundPeriodStart);
            item.Referencenumber = antrag.ReferenceNumber;
            item.Type = antrag.Typ;
            // An application counts as linked when it belongs to a package.
            item.Verknuepft = antrag.IdVatRefundApplicationPackage.HasValue;
            item.SentDate = antrag.SentDateTime;
            item.SentPosition = antrag.SentPosition;
            // Set to true only when a validation version is recorded; it is never false here, so
            // an application that was not validated shows null.
            item.AntragValidierungErfolgreich = antrag.AntragValidierungErfolgreichMitVersion.HasValue ? true : (bool?)null;
            // An unsaved application (id 0) cannot have receipts yet, so the read is skipped and
            // an empty list is used.
            var receipts = antrag.IdVatRefundApplication == 0 ? new List<IVVBeleg>() : data.ReadBelegeFuerAntrag(antrag.IdVatRefundApplication);
            // Null when there are no receipts, which keeps "no receipts" apart from a real sum of
            // 0. Example: one receipt of 100.00 deductible at pro rata 80 and rate 1.5 gives
            // 80.00, then 120.00.
            item.SummeVerguetung = receipts.Count == 0 ? (decimal?)null : receipts.Sum(b => RefundableAmount(b));
            return item;
        }

        public IAntragMaske CopyVATRefundApplicationToIAntragsMaske(IVATRefundApplication antrag)
        {
            var data = this.Data;
            var maske = data.GetNewAntragMaske();
            maske.idVatRefundApplication = antrag.IdVatRefundApplication;
            maske.RefundCountry = antrag.IdCountryIsoCode;
            maske.RefundPeriodStart = antrag.RefundPeriodStart;
            maske.RefundPeriodEnd = antrag.RefundPeriodEnd;
            maske.SentDateTime = antrag.SentDateTime;
            maske.Status = antrag.UserState;
            maske.Antragsart = antrag.Typ;
            maske.ReferenceNumber = antrag.ReferenceNumber;
            maske.Notiz = antrag.Notiz;
            maske.IdDetailedBankAccount = antrag.IdDetailedBankAccount;
            // A stored representative id of 0 means none, so the mask gets null rather than 0.
            maske.IdRepresentative = antrag.IdRepresentative == 0 ? (int?)null : antrag.IdRepresentative;
            maske.ApplicantTaxReferenceNumber = antrag.TaxReferenceNumber;
            maske.erklaerungKeineLieferungen = antrag.ErklaerungKeineLeistungen;
            maske.erklaerungBefoerderung = antrag.ErklaerungBestLeistungen1;
            maske.erklaerungErwerbe = antrag.ErklaerungBestLeistungen2;
            maske.erklaerungUmsaetze = antrag.ErklaerungNurUmsaetze;
            maske.NaceCodes = new List<INaceCode>();
            // The stored list separates codes with ';' and empty entries are dropped, so "A;;B"
            // yields two codes; a null list yields none.
            foreach (string code in (antrag.BusinessDescriptionList ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var nace = data.GetNewNaceCode();
                // The ids are 1-based positions in the stored order: the first code gets 1, the
                // second 2.
                nace.Id = maske.NaceCodes.Count + 1;
                nace.Code = code;
                // The description stays null when the code has no stored business description.
                nace.Beschreibung = data.ReadSingleBusinessDescription(code)?.Bezeichnung;
                maske.NaceCodes.Add(nace);
            }
            if (antrag.IdDetailedBankAccount.HasValue)
            {
                var account = data.ReadSingleDetailedBankAccount(antrag.IdDetailedBankAccount.Value);
                // A bank account id that points to no stored account leaves the mask's bank fields
                // unset while IdDetailedBankAccount keeps the id.
                if (account != null)
                {
                    maske.OwnerType = account.OwnerType;
                    maske.OwnerName = account.OwnerName;
                    maske.IBAN = account.Iban;
                    maske.BIC = account.Bic;
                    maske.Currency = account.Currency;
                }
            }

            // A new application's applicant is the client's (the one its save links it to).
            int idMandant = antrag.IdMandant != 0 ? antrag.IdMandant : this.workItem.Services.Get<ITorderelManager>(true).CurrentContext.InternalMandantId;
            // A new application (applicant id 0) takes the first applicant of the client; a stored
            // one reads its own applicant by id. When none is found, the applicant fields stay
            // empty.
            var applicant = antrag.IdApplicant == 0 ? data.ReadAllApplicant().FirstOrDefault(a => a.IdMandant == idMandant) : data.ReadSingleApplicant(antrag.IdApplicant);
            if (applicant != null)
            {
                maske.ApplicantNameFree = applicant.NameFree;
                maske.ApplicantStreet = applicant.Street;
                maske.ApplicantBuildingIdentifier = applicant.BuildingIdentifier;
                maske.ApplicantCity = applicant.City;
                maske.ApplicantPostCode = applicant.PostCode;
                maske.ApplicantEmailAddress = applicant.EmailAddress;
                maske.ApplicantTelephoneNumber = applicant.TelephoneNumber;
                maske.ApplicantVATIdentificationNumber = applicant.VatIdentificationNumber;
            }

            // The choices of the mask: the active representatives and the client's active bank accounts.
            maske.Representatives = data.ReadAllRepresentative().Where(r => r.IsActive).Select(r =>
            {
                var m = data.GetNewMaskeRepresentativesList();
                m.idRepresentative = r.IdRepresentative;
                m.RepresentativeNameFree = r.NameFree;
                m.RepresentativeStreet = r.Street;
                m.RepresentativeBuildingIdentifier = r.BuildingIdentifier;
                m.RepresentativePostCode = r.PostCode;
                m.RepresentativeCity = r.City;
                m.RepresentativeCountry = r.CountryCode;
                return m;
            }).ToList();
            // The bank account list belongs to the same client the applicant was looked up for,
            // which is the current client when the application has none yet.
            maske.BankAccounts = ActiveBankAccounts(data, idMandant);

            return maske;
        }

        public IAntragspaketMaske CopyVATRefundApplicationPackageToIAntragspaketMaske(IVATRefundApplicationPackage paket)
        {
            var maske = this.Data.GetNewAntragsPaketMaske();
            maske.Id = paket.IdVatRefundApplicationPackage;
            maske.Name = paket.PaketName;
            maske.Notiz = paket.Notiz;
            maske.SentDateTime = paket.SentDateTime;
            return maske;
        }

        public IBelegUebersicht CopyVVBelegToIBelegUebersicht(IVVBeleg beleg)
        {
            var data = this.Data;
            var item = data.GetNewBelegUebersicht();
            item.Id = beleg.IdVVBeleg;
            item.IdVATRefundApplication = beleg.IdVatRefundApplication;
            item.IssuingDate = beleg.IssuingDate;
            item.ReferenceNumber = beleg.ReferenceNumber;
            // The supplier as one display string, empty when the receipt has no supplier or the
            // supplier is not found.
            item.EUSupplier = this.GetSupplierString(beleg.IdSupplier);
            item.TaxableAmount = beleg.TaxableAmount;
            item.VATAmount = beleg.VatAmount;
            item.DeductibleVATAmount = beleg.DeductibleVatAmount;
            // Shown only when both the rate and the deductible amount are set, and rounded to
            // cents with halves away from zero. Example: 19.99 at 50 gives 9.995, shown as 10.00.
            item.DeductibleVATAmountAfterProRata = beleg.ProRataRate.HasValue && beleg.DeductibleVatAmount.HasValue
                ? Math.Round(beleg.DeductibleVatAmount.Value * beleg.ProRataRate.Value / 100m, 2, MidpointRounding.AwayFromZero)
                : (decimal?)null;
            item.AmountCurrency = beleg.CurrencyDocument;
            item.Country = beleg.IdCountryIsoCode;
            // An unsaved receipt (id 0) cannot have digital receipts, so the read is skipped and
            // both flags are false.
            bool digital = beleg.IdVVBeleg != 0 && data.ReadDigiBelegeFuerBeleg(beleg.IdVVBeleg).Count > 0;
            item.MitDigitalenBeleg = digital;
            item.DigiBeleg = digital;
            item.BelegValidierungErfolgreich = beleg.BelegValidierungErfolgreichMitVersion.HasValue ? true : (bool?)null;
            item.Verknuepft = beleg.IdVatRefundApplication.HasValue;
            item.SentDate = beleg.SentDateTime;
            item.SentPosition = beleg.SentPosition;
            return item;
        }

        /// <summary>The receipt mask of a stored receipt: its amounts in both currencies, its supplier, goods descriptions and first digital receipt; the client's suppliers to choose from.</summary>
        public IBelegMaske CopyVVBelegToIBelegMaske(IVVBeleg beleg)
        {
            var data = this.Data;
            var maske = data.GetNewBelegMaske();
            maske.IdBeleg = beleg.IdVVBeleg;
            // A receipt without a supplier shows supplier id 0 on the mask.
            maske.IdSupplier = beleg.IdSupplier ?? 0;
            maske.SentDateTime = beleg.SentDateTime;
            maske.BelegArt = beleg.BelegArt;
            maske.ExchangeRate = beleg.ExchangeRateDocumentToRefundCountry;
            maske.RefundCountry = beleg.IdCountryIsoCode;
            maske.IssuingDate = beleg.IssuingDate;
            maske.ReferenceNumber = beleg.ReferenceNumber;
            maske.CurrencyDocument = beleg.CurrencyDocument;
            maske.CurrencyRefundCountry = beleg.CurrencyRefundCountry;
            maske.UseProRata = beleg.ProRataRate.HasValue;
            maske.ProRataRate = beleg.ProRataRate;
            // A new receipt takes the client's applicant's default pro-rata rate where the applicant uses one.
            int mandant = this.workItem.Services.Get<ITorderelManager>(true).CurrentContext.InternalMandantId;
            // Only a new receipt (id 0) looks for the applicant; a stored receipt keeps its own
            // pro-rata setting. Where the applicant's default applies, it overwrites the values
            // copied just above.
            var applicant = beleg.IdVVBeleg == 0 ? data.ReadAllApplicant().FirstOrDefault(a => a.IdMandant == mandant) : null;
            if (applicant != null && applicant.UseDefaultProRata)
            {
                maske.UseProRata = true;
                maske.ProRataRate = applicant.DefaultProRataValue;
            }

            // Missing booking references show as Guid.Empty on the mask.
            maske.ReferenzIdIRWBuchung = beleg.ReferenzIdIrwBuchung ?? Guid.Empty;
            maske.ReferenzIdIrwBuchungGeneralumkehr = beleg.ReferenzIdIrwBuchungGeneralumkehr ?? Guid.Empty;
            maske.TaxableAmountDocument = beleg.TaxableAmount;
            maske.VATAmountDocument = beleg.VatAmount;
            maske.DeductibleVATAmountDocument = beleg.DeductibleVatAmount;

            // The supplier fields stay empty when the receipt has no supplier id or the supplier
            // is not found.
            var supplier = beleg.IdSupplier.HasValue ? data.ReadSingleSupplier(beleg.IdSupplier.Value) : null;
            if (supplier != null)
            {
                maske.NameFree = supplier.NameFree;
                maske.VATIdentificationNumber = supplier.VatIdentificationNumber;
                maske.EUSupplierCountry = supplier.CountryCode;
                maske.Street = supplier.Street;
                maske.BuildingIdentifier = supplier.BuildingIdentifier;
                maske.PostCode = supplier.PostCode;
                maske.City = supplier.City;
                maske.Favorit = supplier.IsFavorite;
            }

            // The supplier list is that of the receipt's client, or of the current client while
            // the receipt has none.
            int idMandant = beleg.IdMandant != 0 ? beleg.IdMandant : this.workItem.Services.Get<ITorderelManager>(true).CurrentContext.InternalMandantId;
            maske.SupplierList = ActiveSuppliers(data, idMandant);

            var goods = new List<IImportLBList>();
            if (beleg.IdVVBeleg != 0)
            {
                // Goods descriptions are shown by their sort position, with a missing position
                // sorting as 0.
                foreach (var g in data.ReadGoodsdescriptionFuerBeleg(beleg.IdVVBeleg).OrderBy(g => g.SortPosition ?? 0))
                {
                    var lb = data.GetNewImportLBList();
                    lb.Id = g.IdGoodsDescription;
                    lb.Code = g.Code;
                    lb.Ergaenzung = g.AdditionalText;
                    lb.Sprache = g.Language;
                    lb.Beschreibung = g.HintText;
                    goods.Add(lb);
                }

                // Only the first digital receipt read is put on the mask, even when the receipt
                // has several.
                var digital = data.ReadDigiBelegeFuerBeleg(beleg.IdVVBeleg).FirstOrDefault();
                if (digital != null)
                {
                    var dm = data.GetNewMaskeDigitalerBeleg();
                    dm.IdDigitalerBeleg = digital.IdDigitalerBeleg;
                    dm.IdDigitalerBelegBlob = digital.IdDigitalerBelegBlob;
                    dm.Dateiname = digital.Dateiname;
                    dm.Dateityp = digital.Dateityp;
                    dm.GroesseBlob = digital.GroesseBlob;
                    dm.Quelle = digital.Quelle;
                    dm.QuelleReferenzId = digital.QuelleReferenzId;
                    // Gets the file bytes of the blob; a missing blob or content that is not a
                    // byte array gives null.
                    dm.SetBelegBlob(data.ReadSingleDigitalerBelegBlob(digital.IdDigitalerBelegBlob)?.FileBinary as byte[]);
                    maske.MaskeDigitalerBeleg = dm;
                }
            }

            maske.LBListe = goods;
            // The calculation manager may return its own recalculated mask; without a manager, or
            // when it returns null, the mask built here is returned unchanged.
            return this.workItem.Services.Get<ICalculationManager>()?.RecalculateExchangeRate(maske) ?? maske;
        }

        /// <summary>The supplier as shown in lists: name, country code and VAT id.</summary>
        public string GetSupplierString(int? idSupplier)
        {
            var supplier = idSupplier.HasValue ? this.Data.ReadSingleSupplier(idSupplier.Value) : null;
            if (supplier == null)
            {
                return string.Empty;
            }

            // Empty parts are left out, so name "A", country "DE" and no VAT id give "A, DE".
            return string.Join(", ", new[] { supplier.NameFree, supplier.CountryCode, supplier.VatIdentificationNumber }.Where(s => !string.IsNullOrEmpty(s)));
        }

        /// <summary>A copy of the application as a new, unsent application of no package, without reference number and without receipts (a receipt belongs to one application, so they stay with the original).</summary>
        public void DuplicateVatRefundApplication(int id, out IVATRefundApplication resultapp)
        {
            var data = this.Data;
            // An id with no stored application gives a null result and writes nothing.
            var source = data.ReadSingleVATRefundApplication(id);
            if (source == null)
            {
                resultapp = null;
                return;
            }

            // Fields left unset on the new instance (id, package, reference number, send data,
            // validation) keep whatever defaults the data manager gives a new instance.
            var copy = data.CreateInstance<IVATRefundApplication>();
            copy.IdMandant = source.IdMandant;
            copy.IdCountryIsoCode = source.IdCountryIsoCode;
            copy.GueltigAB = source.GueltigAB;
            copy.RefundPeriodStart = source.RefundPeriodStart;
            copy.RefundPeriodEnd = source.RefundPeriodEnd;
            copy.TaxReferenceNumber = source.TaxReferenceNumber;
            copy.ErklaerungKeineLeistungen = source.ErklaerungKeineLeistungen;
            copy.ErklaerungBestLeistungen1 = source.ErklaerungBestLeistungen1;
            copy.ErklaerungBestLeistungen2 = source.ErklaerungBestLeistungen2;
            copy.ErklaerungNurUmsaetze = source.ErklaerungNurUmsaetze;
            copy.BusinessDescriptionList = source.BusinessDescriptionList;
            copy.IdDetailedBankAccount = source.IdDetailedBankAccount;
            copy.IdRepresentative = source.IdRepresentative;
            copy.IdApplicant = source.IdApplicant;
            copy.Notiz = source.Notiz;
            copy.Typ = source.Typ;
            // The stored object returned by the write is passed back; when the write returns null,
            // the unsaved copy is passed back instead.
            resultapp = data.WriteVATRefundApplication(copy, null) ?? copy;
        }

        /// <summary>A copy of the receipt as a new, unsent receipt of the client and of no application, with copies of its goods descriptions.</summary>
        public void DuplicateVVBeleg(int id, out IVVBeleg resultbeleg)
        {
            var data = this.Data;
            var source = data.ReadSingleVVBeleg(id);
            if (source == null)
            {
                resultbeleg = null;
                return;
            }

            var copy = data.CreateInstance<IVVBeleg>();
            copy.IdMandant = source.IdMandant;
            // The copy is always marked as entered by hand, whatever the origin of the source
            // receipt was.
            copy.Herkunft = "Manuell";
            copy.IdSupplier = source.IdSupplier;
            copy.BelegArt = source.BelegArt;
            copy.IdCountryIsoCode = source.IdCountryIsoCode;
            copy.GueltigAB = source.GueltigAB;
            copy.IssuingDate = source.IssuingDate;
            copy.ReferenceNumber = source.ReferenceNumber;
            copy.CurrencyDocument = source.CurrencyDocument;
            copy.CurrencyRefundCountry = source.CurrencyRefundCountry;
            copy.ExchangeRateDocumentToRefundCountry = source.ExchangeRateDocumentToRefundCountry;
            copy.TaxableAmount = source.TaxableAmount;
            copy.VatAmount = source.VatAmount;
            copy.DeductibleVatAmount = source.DeductibleVatAmount;
            copy.ProRataRate = source.ProRataRate;
            // The receipt must be written first, because its goods descriptions are attached to
            // the id the write gives it.
            resultbeleg = data.WriteVVBeleg(copy, null) ?? copy;
            // The goods descriptions are read from the source id and each one is written as a new
            // row of the copy, keeping its sort position.
            foreach (var g in data.ReadGoodsdescriptionFuerBeleg(id))
            {
                var goods = data.CreateInstance<Torderel.Ixrenex.VVpro.Data.IGoodsDescription>();
                goods.IdVVBeleg = resultbeleg.IdVVBeleg;
                goods.Code = g.Code;
                goods.AdditionalText = g.AdditionalText;
                goods.Language = g.Language;
                goods.HintText = g.HintText;
                goods.SortPosition = g.SortPosition;
                data.WriteGoodsDescription(goods);
            }
        }

        /// <summary>A copy of the package as a new, unsent package of the client, holding copies of its applications.</summary>
        public void DuplicateVatRefundApplicationPackage(int id, out IVATRefundApplicationPackage resultpaket)
        {
            var data = this.Data;
            var source = data.ReadSingleVATRefundApplicationPackage(id);
            if (source == null)
            {
                resultpaket = null;
                return;
            }

            var copy = data.CreateInstance<IVATRefundApplicationPackage>();
            copy.IdMandant = source.IdMandant;
            copy.PaketName = source.PaketName;
            copy.Notiz = source.Notiz;
            copy.IdRepresentative = source.IdRepresentative;
            // The package is written before its applications so that they can be given the new
            // package's id.
            resultpaket = data.WriteVATRefundApplicationPackage(copy, null) ?? copy;
            foreach (var antrag in data.ReadAntraegeFuerPaket(id))
            {
                IVATRefundApplication app;
                // Each application is first written as a copy without a package and then written
                // again with the new package id; the source package keeps its own applications.
                this.DuplicateVatRefundApplication(antrag.IdVatRefundApplication, out app);
                app.IdVatRefundApplicationPackage = resultpaket.IdVatRefundApplicationPackage;
                data.WriteVATRefundApplication(app, null);
            }
        }

        /// <summary>The client's active suppliers as the receipt mask lists them to choose from.</summary>
        public static BindingList<IMaskeSupplierList> ActiveSuppliers(IDataManager data, int idMandant)
        {
            // A BindingList raises change notifications to bound controls when rows are added or
            // removed.
            var suppliers = new BindingList<IMaskeSupplierList>();
            // Only active suppliers are listed, so a receipt whose supplier is inactive does not
            // find that supplier in the list.
            foreach (var s in data.ReadLieferantenFuerMandant(idMandant).Where(s => s.IsActive))
            {
                var row = data.GetNewMaskeSupplierList();
                row.Id = s.IdSupplier;
                row.isFavorite = s.IsFavorite;
                row.NameFree = s.NameFree;
                row.Street = s.Street;
                row.BuildingIdentifier = s.BuildingIdentifier;
                row.PostCode = s.PostCode;
                row.City = s.City;
                row.CountryCode = s.CountryCode;
                row.UstID = s.VatIdentificationNumber;
                suppliers.Add(row);
            }

            return suppliers;
        }

        /// <summary>The client's active bank accounts as the masks list them.</summary>
        public static List<IBankAccount> ActiveBankAccounts(IDataManager data, int idMandant)
        {
            // Only active accounts are listed, each mapped into a new bank account object from the
            // data manager.
            return data.ReadBankverbindungFuerMandant(idMandant).Where(b => b.IsActive).Select(b =>
            {
                var account = data.GetNewBankAccount();
                account.Id = b.IdDetailedBankAccount;
                account.OwnerType = b.OwnerType;
                account.OwnerName = b.OwnerName;
                account.IBAN = b.Iban;
                account.BIC = b.Bic;
                account.Currency = b.Currency;
                return account;
            }).ToList();
        }

        /// <summary>
        /// The refundable amount of one receipt in the refund country's currency, used for the sum
        /// in the application overview.
        /// </summary>
        private static decimal RefundableAmount(IVVBeleg beleg)
        {
            // A receipt without a deductible amount counts as 0.
            decimal amount = beleg.DeductibleVatAmount ?? 0m;
            if (beleg.ProRataRate.HasValue)
            {
                // The pro-rata share is rounded to cents before the currency conversion, so the
                // result can differ by a cent from rounding only once at the end.
                amount = Math.Round(amount * beleg.ProRataRate.Value / 100m, 2, MidpointRounding.AwayFromZero);
            }

            // Without an exchange rate the amount is taken as already being in the refund
            // country's currency.
            return beleg.ExchangeRateDocumentToRefundCountry.HasValue
                ? Math.Round(amount * beleg.ExchangeRateDocumentToRefundCountry.Value, 2, MidpointRounding.AwayFromZero)
                : amount;
        }
    }
}

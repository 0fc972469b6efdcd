/*
 * Reads fiscal years, account sheets, supplier accounts and postings through the IImportIRWManager
 * service and publishes them in the work item's state for the import screens. The chosen suppliers
 * and postings are then written back as the client's suppliers and receipts. The handlers run when
 * a screen sets their request key, and they answer by setting a reply key in the same state
 * dictionary. Suppliers are matched by name and VAT id, and receipts by number, date and gross
 * amount, so importing the same data again adds nothing.
 */
namespace Torderel.Ixrenex.VVpro.Business
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using Torderel.Framework.StateModel;
    using Torderel.Ixrenex.VVpro.Data;
    using Torderel.Ixrenex.VVpro.Interface;
    using Torderel.Ixrenex.VVpro.Interface.States;

    /// <summary>
    /// The imports from the accounting product (IRW): its fiscal years, account sheets, supplier
    /// accounts and the postings of an account sheet are published for the import screens; the
    /// chosen suppliers and postings become the client's suppliers and receipts.
    /// </summary>
    public partial class VVproBusinessLogic
    {
        /// <summary>
        /// Key under which LoadWirtschaftsjahre stores the fiscal-year DataSet in the work item's
        /// state.
        /// </summary>
        public const string WirtschaftsjahreKey = KeyPrefix + "Wirtschaftsjahre";

        /// <summary>
        /// The manager is looked up from Services on every access, not cached, always with the true
        /// argument.
        /// </summary>
        private IImportIRWManager Irw => this.Services.Get<IImportIRWManager>(true);

        /// <summary>
        /// Returns the DataSet and stores the same object in the state, so screens watching
        /// WirtschaftsjahreKey see exactly what the caller got.
        /// </summary>
        public DataSet LoadWirtschaftsjahre()
        {
            var years = this.Irw.GetWirtschaftsjahre();
            this.WorkItemOrFail.State[WirtschaftsjahreKey] = years;
            return years;
        }

        [StateChanged(KeyPrefix + "ImportIRW.LoadImportLieferantIRW")]
        public void OnLoadImportLieferantIRW(object sender, StateChangedEventArgs e)
        {
            // The type test guards the unboxing cast below; a null or any other value leaves the
            // state unchanged.
            if (e.NewValue is structAuslesenIRW)
            {
                var request = (structAuslesenIRW)e.NewValue;
                // The fiscal year and data path travel with the suppliers, so the screen showing
                // them can pass the same request on.
                this.WorkItemOrFail.State[KeyPrefix + "ImportIRW.ShowImportLieferantIRW"] = new structLoadImportLieferantIRW
                {
                    Lieferanten = this.Irw.GetLieferanten(request.Wj, request.DataPath),
                    Wj = request.Wj,
                    DataPath = request.DataPath
                };
            }
        }

        /// <summary>The chosen IRW suppliers become the client's suppliers (one of the same name and VAT id is not added twice).</summary>
        [StateChanged(KeyPrefix + "ImportIRW.AddLieferant")]
        public void OnAddLieferant(object sender, StateChangedEventArgs e)
        {
            // Both a null value and a value of another type make 'as' yield null, and the handler
            // then does nothing.
            var list = e.NewValue as List<IMaskeSupplierList>;
            if (list == null)
            {
                return;
            }

            var data = this.Data;
            int idMandant = this.Mandant;
            // This list is read once and is not extended inside the loop, so the check compares
            // only against suppliers stored before this call.
            var existing = data.ReadLieferantenFuerMandant(idMandant);
            foreach (var source in list)
            {
                // A null VAT id counts as empty on both sides, so a stored supplier with null
                // matches a source with "". Names compare with ordinal, case-sensitive string
                // equality, so "Meier" and "meier" count as different suppliers.
                if (existing.Any(s => s.NameFree == source.NameFree && (s.VatIdentificationNumber ?? string.Empty) == (source.UstID ?? string.Empty)))
                {
                    continue;
                }

                var supplier = data.CreateInstance<ISupplier>();
                supplier.IdMandant = idMandant;
                supplier.NameFree = source.NameFree;
                supplier.Street = source.Street;
                supplier.BuildingIdentifier = source.BuildingIdentifier;
                supplier.PostCode = source.PostCode;
                supplier.City = source.City;
                supplier.CountryCode = source.CountryCode;
                supplier.VatIdentificationNumber = source.UstID;
                supplier.IsFavorite = source.isFavorite;
                // Imported suppliers are always active, whatever their state in IRW.
                supplier.IsActive = true;
                data.WriteSupplier(supplier);
            }
        }

        [StateChanged(KeyPrefix + "AuslesenKontoblatt")]
        public void OnAuslesenKontoblatt(object sender, StateChangedEventArgs e)
        {
            // The request keys are "WJ" and "DATAPATH"; a missing key or a non-string value
            // reaches GetKontoblatt as null.
            var request = e.NewValue as Hashtable;
            if (request != null)
            {
                this.WorkItemOrFail.State[KeyPrefix + "KontoblattListe"] = this.Irw.GetKontoblatt(request["WJ"] as string, request["DATAPATH"] as string);
            }
        }

        [StateChanged(KeyPrefix + "AuslesenIRW")]
        public void OnAuslesenIRW(object sender, StateChangedEventArgs e)
        {
            if (e.NewValue is structAuslesenIRW)
            {
                // The supplier accounts of the fiscal year first: the postings' counter accounts are looked up in them.
                var request = (structAuslesenIRW)e.NewValue;
                this.WorkItemOrFail.State[KeyPrefix + "ImportIRWLieferanten"] = this.Irw.GetLieferanten(request.Wj, request.DataPath);
                // Unlike GetLieferanten, the whole request struct is passed on.
                this.WorkItemOrFail.State[KeyPrefix + "GUIAnbindung.ImportIRWBelege"] = this.Irw.GetKontobuchungen(request);
            }
        }

        /// <summary>The chosen postings become receipts of the client (origin IRW); one imported before (same number, date and amount from IRW) is skipped.</summary>
        [StateChanged(KeyPrefix + "SelectedIRWBelege")]
        public void OnSelectedIRWBelege(object sender, StateChangedEventArgs e)
        {
            var list = e.NewValue as List<IImportIRWBelege>;
            if (list == null)
            {
                return;
            }

            var data = this.Data;
            int idMandant = this.Mandant;
            // Only receipts with origin "IRW" are duplicate candidates, so a manually entered
            // receipt with the same number and date never blocks an import.
            var imported = data.ReadBelegeFuerMandant(idMandant).Where(b => b.Herkunft == "IRW").ToList();
            int count = 0;
            foreach (var source in list)
            {
                // Example: two postings with number "R-17", the same date and the same gross
                // amount import once. A third "R-17" with a different gross amount is imported.
                if (imported.Any(b => b.ReferenceNumber == source.ReferenceNumber && b.IssuingDate == source.IssuingDate && b.IrwBruttobetrag == source.IRWBruttobetrag))
                {
                    continue;
                }

                var beleg = data.CreateInstance<IVVBeleg>();
                beleg.IdMandant = idMandant;
                beleg.Herkunft = "IRW";
                beleg.IssuingDate = source.IssuingDate;
                // The validity start is the issuing date.
                beleg.GueltigAB = source.IssuingDate;
                beleg.ReferenceNumber = source.ReferenceNumber;
                beleg.CurrencyDocument = source.Currency;
                beleg.IdCountryIsoCode = source.Country;
                beleg.TaxableAmount = source.TaxableAmount;
                beleg.VatAmount = source.VATAmount;
                // The deductible VAT starts out as the full VAT amount.
                beleg.DeductibleVatAmount = source.VATAmount;
                beleg.IrwBruttobetrag = source.IRWBruttobetrag;
                // A supplier is resolved only when the posting names one, and SupplierFromIRW may
                // write a new supplier along the way.
                beleg.IdSupplier = string.IsNullOrEmpty(source.LieferantNameFree) ? (int?)null : this.SupplierFromIRW(source).IdSupplier;
                // The stored receipt, or the instance when the write returns null, joins the
                // duplicate list, so repeats within the chosen list are skipped too.
                imported.Add(data.WriteVVBeleg(beleg, null) ?? beleg);
                count++;
            }

            this.RefreshBelege();
            // The flag is false for an empty list and also when every posting was a duplicate.
            this.WorkItemOrFail.State[KeyPrefix + "BelegeImportiertJaNein"] = count > 0;
        }

        /// <summary>The client's supplier of the posting's supplier account (name and VAT id), added when the client has none such.</summary>
        private ISupplier SupplierFromIRW(IImportIRWBelege source)
        {
            var data = this.Data;
            // Suppliers are read on every call, so a supplier created for an earlier posting of
            // the same import is found for a later one.
            var existing = data.ReadLieferantenFuerMandant(this.Mandant).FirstOrDefault(s => s.NameFree == source.LieferantNameFree && (s.VatIdentificationNumber ?? string.Empty) == (source.LieferantVATIdentification ?? string.Empty));
            if (existing != null)
            {
                return existing;
            }

            var supplier = data.CreateInstance<ISupplier>();
            supplier.IdMandant = this.Mandant;
            supplier.NameFree = source.LieferantNameFree;
            supplier.Street = source.LieferantStreet;
            supplier.BuildingIdentifier = source.LieferantBuildingIdentifier;
            supplier.PostCode = source.LieferantPostCode;
            supplier.City = source.LieferantCity;
            supplier.CountryCode = source.LieferantCountry;
            supplier.VatIdentificationNumber = source.LieferantVATIdentification;
            supplier.IsActive = true;
            // The written supplier is preferred; when the write returns null, the unsaved instance
            // is returned and its IdSupplier is whatever that instance holds.
            return data.WriteSupplier(supplier) ?? supplier;
        }
    }
}

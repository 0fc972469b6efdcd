/*
 * Decides whether an edit mask differs from what is stored, for receipts, applications and
 * packages. Each check loads the stored record by the mask's id and turns it into a mask of the
 * same shape. When the id is 0 or no record is found, it takes a fresh empty mask instead, and
 * then compares field by field. Strings compare ordinally with null and empty treated alike, and
 * nullable values compare by value, so clearing a text field to empty is not a change.
 */
namespace Torderel.Ixrenex.VVpro.Business
{
    using System;
    using System.Linq;
    using Torderel.Framework.ObjectBuilder;
    using Torderel.Framework.PlugInModel;
    using Torderel.Framework.ServiceModel;
    using Torderel.Framework.WorkItemModel;
    using Torderel.Ixrenex.VVpro.Data;
    using Torderel.Ixrenex.VVpro.Interface.States;

    /// <summary>
    /// Tells whether a screen's mask holds unsaved changes: the mask is compared with the stored
    /// receipt, application or package (a new one, id 0, with an empty mask).
    /// </summary>
    [Service(typeof(IConfigChangedManager))]
    public class ConfigChangedManager : IConfigChangedManager
    {
        private readonly WorkItem workItem;

        [InjectionConstructor]
        public ConfigChangedManager([ServiceDependency] WorkItem workItem)
        {
            this.workItem = workItem;
        }

        public bool HasVVBelegChanged(IBelegMaske currentData)
        {
            // No mask means there is nothing to save, so the answer is no change.
            if (currentData == null)
            {
                return false;
            }

            var data = this.workItem.Services.Get<IDataManager>(true);
            // A record that can no longer be read comes back null and is compared against an empty
            // new mask, so any filled field counts as a change.
            var stored = currentData.IdBeleg == 0 ? null : data.ReadSingleVVBeleg(currentData.IdBeleg);
            IBelegMaske saved = stored == null ? data.GetNewBelegMaske() : this.workItem.Services.Get<IObjectCopyManager>(true).CopyVVBelegToIBelegMaske(stored);
            // ProRataRate only counts while pro rata is in use, and the free supplier name only
            // counts when no supplier id is chosen. Digital receipt blob ids below zero count as
            // 0, so -1 and no id compare equal. The following line still separates having a
            // digital receipt from having none.
            return !Same(saved.IssuingDate, currentData.IssuingDate)
                || !Same(saved.ReferenceNumber, currentData.ReferenceNumber)
                || !Same(saved.BelegArt, currentData.BelegArt)
                || !Same(saved.RefundCountry, currentData.RefundCountry)
                || !Same(saved.CurrencyDocument, currentData.CurrencyDocument)
                || !Same(saved.ExchangeRate, currentData.ExchangeRate)
                || !Same(saved.TaxableAmountDocument, currentData.TaxableAmountDocument)
                || !Same(saved.VATAmountDocument, currentData.VATAmountDocument)
                || !Same(saved.DeductibleVATAmountDocument, currentData.DeductibleVATAmountDocument)
                || saved.UseProRata != currentData.UseProRata
                || (currentData.UseProRata && !Same(saved.ProRataRate, currentData.ProRataRate))
                || saved.IdSupplier != currentData.IdSupplier
                || (currentData.IdSupplier == 0 && !Same(saved.NameFree, currentData.NameFree))
                || Math.Max(saved.MaskeDigitalerBeleg?.IdDigitalerBelegBlob ?? 0, 0) != Math.Max(currentData.MaskeDigitalerBeleg?.IdDigitalerBelegBlob ?? 0, 0)
                || (saved.MaskeDigitalerBeleg == null) != (currentData.MaskeDigitalerBeleg == null)
                || !SameGoods(saved, currentData);
        }

        public bool HasVATRefundApplicationChanged(IAntragMaske currentData)
        {
            if (currentData == null)
            {
                return false;
            }

            var data = this.workItem.Services.Get<IDataManager>(true);
            var stored = currentData.idVatRefundApplication == 0 ? null : data.ReadSingleVATRefundApplication(currentData.idVatRefundApplication);
            // Same pattern as for receipts: the stored application becomes a mask, or an empty new
            // mask is used when there is none, and then only the fields listed below are compared.
            IAntragMaske saved = stored == null ? data.GetNewAntragMaske() : this.workItem.Services.Get<IObjectCopyManager>(true).CopyVATRefundApplicationToIAntragsMaske(stored);
            return !Same(saved.RefundCountry, currentData.RefundCountry)
                || !Same(saved.RefundPeriodStart, currentData.RefundPeriodStart)
                || !Same(saved.RefundPeriodEnd, currentData.RefundPeriodEnd)
                || !Same(saved.ReferenceNumber, currentData.ReferenceNumber)
                || !Same(saved.Notiz, currentData.Notiz)
                || !Same(saved.IdDetailedBankAccount, currentData.IdDetailedBankAccount)
                || !Same(saved.IdRepresentative, currentData.IdRepresentative)
                || !Same(saved.erklaerungKeineLieferungen, currentData.erklaerungKeineLieferungen)
                || !Same(saved.erklaerungBefoerderung, currentData.erklaerungBefoerderung)
                || !Same(saved.erklaerungErwerbe, currentData.erklaerungErwerbe)
                || !Same(saved.erklaerungUmsaetze, currentData.erklaerungUmsaetze);
        }

        public bool HasVATRefundApplicationPackageChanged(IAntragspaketMaske currentData)
        {
            if (currentData == null)
            {
                return false;
            }

            var stored = currentData.Id == 0 ? null : this.workItem.Services.Get<IDataManager>(true).ReadSingleVATRefundApplicationPackage(currentData.Id);
            // A new package has no stored copy, so it counts as changed only once a name or a note
            // has been typed.
            if (stored == null)
            {
                return !string.IsNullOrEmpty(currentData.Name) || !string.IsNullOrEmpty(currentData.Notiz);
            }

            return !Same(stored.PaketName, currentData.Name) || !Same(stored.Notiz, currentData.Notiz);
        }

        private static bool SameGoods(IBelegMaske saved, IBelegMaske current)
        {
            // A missing goods list counts as an empty one, so null and an empty list compare
            // equal.
            var a = saved.LBListe ?? new System.Collections.Generic.List<IImportLBList>();
            var b = current.LBListe ?? new System.Collections.Generic.List<IImportLBList>();
            // The lists must match in length and pairwise by position, so the same codes in
            // another order count as a change. Example: [A, B] against [B, A] gives false.
            return a.Count == b.Count && a.Zip(b, (x, y) => Same(x.Code, y.Code) && Same(x.Ergaenzung, y.Ergaenzung) && Same(x.Sprache, y.Sprache)).All(s => s);
        }

        /// <summary>
        /// The comparison is ordinal, so differences in case count: abc and ABC differ, while null
        /// and empty match.
        /// </summary>
        private static bool Same(string a, string b) => string.Equals(a ?? string.Empty, b ?? string.Empty, StringComparison.Ordinal);

        /// <summary>
        /// Two nulls are equal; a null and a value differ.
        /// </summary>
        private static bool Same<T>(T? a, T? b) where T : struct => Nullable.Equals(a, b);
    }
}

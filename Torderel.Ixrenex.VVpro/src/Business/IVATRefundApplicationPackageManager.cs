namespace Torderel.Ixrenex.VVpro.Business
{
    using System.Collections.Generic;
    using Torderel.Ixrenex.VVpro.Data;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Interface für den Anträge im Antragspaket Manager (AKA "Bib-Umhängen").
    /// </summary>
    [SuppressMessage("Torderel.IxrenexGen", "DE0012", Justification = "Externe Kapselung für pKap")]
    public interface IVATRefundApplicationPackageManager
    {
        /// <summary>
        /// Temporary links tie applications to a workitem id; DisconnectWorkItem releases the links
        /// of that workitem.
        /// </summary>
        void DisconnectWorkItem(string workItemId);
        void RemoveTemporaryVATRefundApplicationLink(int idVATRefundApplication);
        void AddTemporaryVATRefundApplicationLink(string workItemId, int idVATRefundApplication);
        /// <summary>
        /// An application counts as linked while a temporary link exists; the Unlinked methods skip
        /// linked ones.
        /// </summary>
        bool IsVATRefundApplicationLinked(int idVATRefundApplication);
        List<IVATRefundApplication> GetAllUnlinkedVATRefundApplication();
        List<IVATRefundApplication> GetAllUnlinkedVATRefundApplicationForPackage(int idVatRefundApplicationPackage);
    }
}

namespace Torderel.Ixrenex.VVpro.Business
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using Torderel.Ixrenex.VVpro.Data;

    /// <summary>
    /// Interface für den Beleg Maske Manager ("Bib-Umhängen").
    /// </summary>
    [SuppressMessage("Torderel.IxrenexGen", "DE0012", Justification = "Externe Kapselung für pKap")]
    public interface IVVBelegManager
    {
        /// <summary>
        /// Same link logic for receipts: a linked receipt is left out of
        /// GetAllUnlinkedVVBelegeForApplication.
        /// </summary>
        void DisconnectWorkItem(string workItemId);
        void RemoveTemporaryVVBelegLink(int idVVBeleg);
        void AddTemporaryVVBelegLink(string workItemId, int idVVBeleg);
        bool IsVVBelegLinked(int idVVBeleg);
        /// <summary>
        /// The results are also filtered by refund country.
        /// </summary>
        List<IVVBeleg> GetAllUnlinkedVVBelegeForApplication(int idVatRefundApplication, string refundCountryFilter);

        /// <summary>
        /// ATNA 120636
        /// Prüft ob der Beleg bereits übermittelt wurde.
        /// </summary>
        /// <param name="idVVBeleg">Eine ID eines vorhandenen IVVBeleg</param>
        bool IsVVBelegSent(int idVVBeleg);
        /// <summary>
        /// Checks whether the application has already been submitted.
        /// </summary>
        bool IsVATRefundApplicationSent(int idVatRefundApplication);
        /// <summary>
        /// ATNA 144854
        /// Prüft ob das Antragspaket bereits übermittelt wurde.
        /// </summary>
        /// <param name="idVatRefundApplicationPackage">ID des Antragspakets</param>
        bool IsVATRefundApplicationPackageSent(int idVatRefundApplicationPackage);
    }
}

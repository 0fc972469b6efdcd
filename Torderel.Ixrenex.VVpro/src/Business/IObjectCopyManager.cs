namespace Torderel.Ixrenex.VVpro.Business
{
    using Torderel.Ixrenex.VVpro.Data;
    using Torderel.Ixrenex.VVpro.Interface.States;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Copies data objects into form and overview objects.
    /// </summary>
    [SuppressMessage("Torderel.IxrenexGen", "DE0012", Justification = "Externe Kapselung für pKap")]
    public interface IObjectCopyManager
    {
        IAntragUebersicht CopyApplicationToIAntragUebersicht(IVATRefundApplication antrag);
        IAntragMaske CopyVATRefundApplicationToIAntragsMaske(IVATRefundApplication antrag);
        IAntragspaketMaske CopyVATRefundApplicationPackageToIAntragspaketMaske(IVATRefundApplicationPackage paket);
        /// <summary>
        /// Kopiert alle PN der übergebenen Eingabe in ein Result-Objekt, das die Werte für die Übersicht der Belege enthält.
        /// </summary>
        /// <param name="beleg">Herkunftsbeleg</param>
        /// <returns>Eine IBelegUebersicht mit den Werten des Beleges</returns>
        IBelegUebersicht CopyVVBelegToIBelegUebersicht(IVVBeleg beleg);
        /// <summary>
        /// Kopiert den übergebenen IVVBeleg in eine IBelegMaske
        /// </summary>
        IBelegMaske CopyVVBelegToIBelegMaske(IVVBeleg beleg);
        /// <summary>
        /// The supplier id is nullable.
        /// </summary>
        string GetSupplierString(int? idSupplier);

        /// <summary>
        /// The copy of the application is returned through the out parameter.
        /// </summary>
        void DuplicateVatRefundApplication(int id, out IVATRefundApplication resultapp);

        /// <summary>
        /// The copy of the receipt is returned through the out parameter.
        /// </summary>
        void DuplicateVVBeleg(int id, out IVVBeleg resultbeleg);

        /// <summary>
        /// The copy of the package is returned through the out parameter.
        /// </summary>
        void DuplicateVatRefundApplicationPackage(int id, out IVATRefundApplicationPackage resultpaket);
    }
}

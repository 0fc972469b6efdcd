namespace Torderel.Ixrenex.VVpro.Business
{
    using System.Diagnostics.CodeAnalysis;
    using Torderel.Ixrenex.VVpro.Interface.States;

    /// <summary>
    /// ATNA 122291 / 133152 / 140459
    /// Erkennung von Änderungen
    /// </summary>
    [SuppressMessage("Torderel.IxrenexGen", "DE0012", Justification = "Externe Kapselung für pKap")]
    public interface IConfigChangedManager
    {
        /// <summary>
        /// Each check compares the form data passed in and reports whether a receipt, application
        /// or package has changed.
        /// </summary>
        bool HasVVBelegChanged(IBelegMaske currentData);
        bool HasVATRefundApplicationChanged(IAntragMaske currentData);
        bool HasVATRefundApplicationPackageChanged(IAntragspaketMaske currentData);
    }
}

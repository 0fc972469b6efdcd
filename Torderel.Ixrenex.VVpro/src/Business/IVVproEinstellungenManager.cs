namespace Torderel.Ixrenex.VVpro.Business
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Enthält alle Programm-Einstellungen mit denen EUVV arbeitet (Laden, Lesen).
    /// </summary>
    [SuppressMessage("Torderel.IxrenexGen", "DE0012", Justification = "Externe Kapselung für pKap")]
    public interface IVVproEinstellungenManager
    {
        /// <summary>
        /// The value is stored as a string; the caller does the conversion.
        /// </summary>
        void WriteEinstellung(EinstellungenScope scope, Einstellungen key, string value);
        string ReadEinstellung(EinstellungenScope scope, Einstellungen key);
        /// <summary>
        /// Reads a client setting for an explicit client id instead of the current one.
        /// </summary>
        string ReadEinstellungMandant(Einstellungen key, int idMandant);
    }
}

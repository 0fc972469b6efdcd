namespace Torderel.Ixrenex.VVpro.Business
{
    using System.Diagnostics.CodeAnalysis;
    using Torderel.Ixrenex.VVpro.Interface.States;

    /// <summary>
    /// ATNA 117711
    /// </summary>
    [SuppressMessage("Torderel.IxrenexGen", "DE0012", Justification = "Externe Kapselung für pKap")]
    public interface IDigitalerBelegManager
    {
        /// <summary>
        /// Importiert die übergebenen Argumente aus dem Dokumentenmanagement in die Datenbank.
        /// </summary>
        void ImportFromDokumentenmanagementInDatabase(string docSource, string docGuid, int belegId);

        /// <summary>
        /// Holt einen digitalen Beleg aus dem Dokumentenmanagement anhand der übergebenen docSource und dem docGuid.
        /// </summary>
        /// <param name="docSource">Kollektionsname!</param>
        /// <param name="docGuid">Dokumentenguid</param>
        /// <returns>1 EV-Beleg oder null.</returns>
        IMaskeDigitalerBeleg GetDigitalerBelegMaskeFromDokumentenmanagment(string docSource, string docGuid, out bool multipleFilesInStream, out bool invalidFileType, out bool fileToLarge);
    }
}

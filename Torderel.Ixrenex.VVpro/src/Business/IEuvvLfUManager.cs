namespace Torderel.Ixrenex.VVpro.Business
{
    /// <summary>
    /// Provides the package and component ids that are valid for this mode.
    /// </summary>
    public interface IEuvvLfUManager
    {
        /// <summary>
        /// Lädt die gültige Paketversion wie sie in der ZMSV definiert ist
        /// </summary>
        /// <returns>Gültige Paketversion</returns>
        string HoleGueltigePaketVersion();
        /// <summary>
        /// Lädt die gültige ProgrammPaketId
        /// wie sie in der ZMSV definiert ist 
        /// </summary>
        /// <returns>gültige ProgrammPaketId</returns>
        string HoleGueltigeProgrammPaketId();
        /// <summary>
        /// Lädt die gültige ProgrammKomponentenId wie sie in der ZMSV in einer Komponente definiert ist
        /// </summary>
        /// <returns>gültige KomponentenId</returns>
        string HoleGueltigeProgrammKomponentenId();
        /// <summary>
        /// True when the mode is active; the id methods refer to it.
        /// </summary>
        bool LfUModusAktiv { get; }

        /// <summary>
        /// Returns an existing fixed delivery agent id for the client, or creates one.
        /// </summary>
        int GetOrCreateNewFixedZustellvertreterIdFuerLfuLeistung(int idMandant);
    }
}

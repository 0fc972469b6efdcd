namespace Torderel.Ixrenex.VVpro.Business
{
    /// <summary>
    /// ATNA 116103
    /// Auswertungen
    /// </summary>
    public interface IAuswertungen
    {
        /// <summary>
        /// Each method takes the target file name and path for the report and returns a string.
        /// </summary>
        string ErzeugeAuswertungFuerAntrag(string dateinameUndPfadFuerAuswertung, int antragId);
        string ErzeugeAuswertungFuerPaket(string dateinameUndPfadFuerAuswertung, int paketId);
        /// <summary>
        /// Client number and year are passed as strings, not as ids.
        /// </summary>
        string ErzeugeAuswertungPersonenbezogenerDatenFuerAktuellenMandanten(string dateinameUndPfadFuerAuswertung, string mdtNummerIntern, string jahr);
    }
}

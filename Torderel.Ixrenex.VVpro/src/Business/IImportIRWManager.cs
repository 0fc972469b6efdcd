namespace Torderel.Ixrenex.VVpro.Business
{
    using System.Data;
    using Torderel.Ixrenex.VVpro.Interface;

    /// <summary>
    /// Schnittstelle vom IRW-Modul zu und von VVpro.
    /// </summary>
    public interface IImportIRWManager
    {
        /// <summary>
        /// Reads accounts and suppliers for a fiscal year (wj) and data path as DataSets.
        /// </summary>
        DataSet GetKontoblatt(string wj, string dataPath);
        DataSet GetLieferanten(string wj, string dataPath);
        DataSet GetWirtschaftsjahre();
        /// <summary>
        /// Takes the account sheet as the structure that was read.
        /// </summary>
        DataSet GetKontobuchungen(structAuslesenIRW kontoblatt);

        /// <returns>Länge der Sachkonten im SP bzw. 0 im Fehlerfall</returns>
        int GetSachkontenExtendedLaengeFromSP(string wj, string dataPath);
    }
}

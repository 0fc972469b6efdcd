namespace Torderel.Ixrenex.VVpro.Interface.Business
{
    public interface ICreateCSVFileService
    {
        /// <summary>
        /// Writes the CSV for one claim into the given path.
        /// </summary>
        void ErzeugeCSVDateiFuerAntrag(string createPath,  int idAntrag);
    }
}

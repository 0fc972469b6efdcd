using Torderel.Raltevan.Interface;

namespace Torderel.Raltevan.BusinessComponents.Steuerplanung.Interface
{
    /// <summary>
    /// Reads a stored tax period of the legacy data files into a variable store.
    /// </summary>
    public interface ISteuerplanungPrivatMigrationReaderService
    {
        /// <summary>
        /// Loads the period of the client <paramref name="zmsdnr"/> under <paramref name="datapath"/>;
        /// null when the period is not stored. The caller disposes the returned store.
        /// </summary>
        ISteuerplanungPrivatTesterwProvider LoadZeitraum(string datapath, int zmsdnr, RaltevanObjektIdentifierParameter zeitraumIdParameter);
    }
}

using Torderel.Ixrenex.VVpro.DapEntry.Globals;
using Torderel.Ixrenex.VVpro.Data;

namespace Torderel.Ixrenex.VVpro.DapEntry.Workflow
{
    /// <summary>
    /// Permission checks that must pass before deleting, or before archiving or restoring, a client
    /// year.
    /// </summary>
    public interface IEuvvDapPlugInNukoChecks
    {
		/// <summary>
		/// All three arguments are strings; verguetungsjahr is the refund year.
		/// </summary>
		bool EnsureLoeschenErlaubt(string beraterNummer, string mandantNummer, string verguetungsjahr);
		bool EnsureArchivierenUndWiederherstellenErlaubt(string beraterNummer, string mandantNummer, string verguetungsjahr);
    }
}

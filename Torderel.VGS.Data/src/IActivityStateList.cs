using Torderel.VGS.Core;
using Torderel.VGS.ServiceContracts;

namespace Torderel.VGS.Data
{
    /// <summary>
    /// Collected states are written in a single save call as one XML text.
    /// </summary>
    [WriteProcedureName("TORDEREL.p_p_chl_Save_Instanzpunktstatusliste")]
    [WriteProcedureParameter("XMLText", System.Data.SqlDbType.NText, VGSParameterKeys.XMLText)]
    public interface IActivityStateList
    {
        void AddState(IActivityState state);
    }
}

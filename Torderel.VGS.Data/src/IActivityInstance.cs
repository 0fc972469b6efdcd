using System.Collections.Generic;
using Torderel.VGS.Core;
using Torderel.VGS.ServiceContracts;

namespace Torderel.VGS.Data
{
    /// <summary>
    /// The read is keyed by instance and activity ids plus action and process name; the save sends
    /// the whole activity as one XML text.
    /// </summary>
    [ReadProcedureName("TORDEREL.p_p_chl_Select_Instanzpunkt")]
    [ReadProcedureParameter("InID", System.Data.SqlDbType.Int, VGSParameterKeys.InstanceID)]
    [ReadProcedureParameter("PunktID", System.Data.SqlDbType.Int, VGSParameterKeys.ActivityID)]
    [ReadProcedureParameter("Action", System.Data.SqlDbType.NVarChar, VGSParameterKeys.Action)]
    [ReadProcedureParameter("Number", System.Data.SqlDbType.NVarChar, VGSParameterKeys.ProcessName)]
    [WriteProcedureName("TORDEREL.p_p_chl_Save_Instanzpunkt")]
    [WriteProcedureParameter("XMLText", System.Data.SqlDbType.NText, VGSParameterKeys.XMLText)]
    [ActiveDataPathContainer]
    public interface IActivityInstance : IActivityBase
    {
        bool IsIndividuell { get; set; }
        bool IsAngelegt { get; set; }
        short ActivityStatus { get; set; }
        int ActivityRhythmus { get; set; }
        int ActivityRhythmusInternal { get; set; }
        int ActivityInstanzID { get; set; }
        string ActivityAnmerkung { get; set; }
        string ActivityMandantBesonderheit { get; set; }
        IList<IHistoryInfo> HistoryInfo { get; }
        /// <summary>
        /// Holds the per-client progress of the step, unlike the template fields inherited from
        /// IActivityBase.
        /// </summary>
        ActivityStateKey ActivityState { get; set; }
    }
}

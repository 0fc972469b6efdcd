using Torderel.VGS.Core;
using Torderel.VGS.ServiceContracts;

namespace Torderel.VGS.Data
{
    /// <summary>
    /// Empty primary name: saving goes through the alternate procedure, with XMLText marked
    /// alternate to match.
    /// </summary>
    [WriteProcedureName("", "TORDEREL.p_p_auf_Save_Instanzpunktstatus")]
    [WriteProcedureParameter(
        "XMLText",
        System.Data.SqlDbType.NText,
        VGSParameterKeys.XMLText,
        alternate: true)]
    public interface IActivityState
    {
        int ActivityID { get; set; }
        short ActivityStatus { get; set; }
        int ActivityUserID { get; set; }
        int ActivityInstanceID { get; set; }
        string ActivityUniqueID { get; set; }
        string ActivityUserName { get; set; }
        string ActivityAccountIdentifier { get; set; }
        IWorkingState WorkingState { get; set; }
        /// <summary>
        /// Returns object, so callers must cast the copy back.
        /// </summary>
        object Clone();
    }
}

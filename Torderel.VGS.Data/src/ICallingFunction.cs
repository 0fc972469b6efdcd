using System;
using System.Collections;
using System.Collections.Generic;
using Torderel.VGS.Core;
using Torderel.VGS.ServiceContracts;

namespace Torderel.VGS.Data
{
    /// <summary>
    /// Saved per instance and activity; read per instance and function id.
    /// </summary>
    [WriteProcedureName("TORDEREL.p_p_chl_Save_Funktion")]
    [WriteProcedureParameter("InID", System.Data.SqlDbType.Int, VGSParameterKeys.InstanceID)]
    [WriteProcedureParameter("PunktID", System.Data.SqlDbType.Int, VGSParameterKeys.ActivityID)]
    [WriteProcedureParameter("XMLText", System.Data.SqlDbType.NText, VGSParameterKeys.XMLText)]
    [ReadProcedureName("TORDEREL.p_p_chl_Select_Funktion")]
    [ReadProcedureParameter("InID", System.Data.SqlDbType.Int, VGSParameterKeys.InstanceID)]
    [ReadProcedureParameter("FunktionID", System.Data.SqlDbType.Int, VGSParameterKeys.FunctionID)]
    [ActiveDataPathContainer]
    public interface ICallingFunction : ICloneable, IComparable<ICallingFunction>
    {
        IList<ICallingParameter> Parameters { get; }

        /// <summary>
        /// Kept beside Parameters for old callers; new code should use the typed list.
        /// </summary>
        [Obsolete("Replace with type-safe property Parameters")]
        ArrayList FunctionParameters { get; }

        string FunctionKey { get; set; }
        int ID { get; set; }
        string Bezeichnung { get; set; }
        string Beschreibung { get; set; }
        /// <summary>
        /// Short, so ordering within an activity stays below 32768 entries.
        /// </summary>
        short Position { get; set; }
        short DefaultKZ { get; set; }
        string CallingFunctionModifyAction { get; set; }
        /// <summary>
        /// Nullable so that an unsaved function can be told from one that already has a stored id.
        /// </summary>
        int? IDBeforeSave { get; set; }
        string MitarbeiterIdentifierAenderung { get; set; }
        int? MitarbeiterNummerAenderung { get; set; }
        string MitarbeiterNameAenderung { get; set; }
        string Verwendung { get; set; }
    }
}

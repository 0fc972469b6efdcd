using System.ComponentModel;
using Torderel.VGS.Core;

namespace Torderel.VGS.Data
{
    /// <summary>
    /// Saved as one XML text through a single procedure.
    /// </summary>
    [WriteProcedureName("TORDEREL.p_p_chl_Save_Qualifikation")]
    [WriteProcedureParameter("XMLText", System.Data.SqlDbType.NText, VGSParameterKeys.XMLText)]
    public interface IQualification
    {
        [Browsable(false)]
        int QualificationID { get; set; }

        [DisplayName("Bezeichnung")]
        string QualificationName { get; set; }

        [DisplayName("Beschreibung")]
        string QualificationDescription { get; set; }

        [DisplayName("Kürzel")]
        string QualificationShortName { get; set; }

        /// <summary>
        /// Hidden numeric flag; the grid shows the text form instead.
        /// </summary>
        [Browsable(false)]
        int QualificationAktivKZ { get; set; }

        [DisplayName("Aktiv")]
        string DisplayQualificationAktivKZ { get; }

        /// <summary>
        /// Hidden; states whether the qualification is in use.
        /// </summary>
        [Browsable(false)]
        int QualificationUsedKZ { get; set; }
    }
}

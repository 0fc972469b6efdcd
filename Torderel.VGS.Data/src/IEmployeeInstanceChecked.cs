using System;

namespace Torderel.VGS.Data
{
    /// <summary>
    /// Row for instances an employee has checked, stamped with the change date.
    /// </summary>
    public interface IEmployeeInstanceChecked
    {
        string Mandant { get; set; }
        object Infodaten { get; }
        string VJ { get; set; }
        string Teilauftrag { get; set; }
        string Checkliste { get; set; }
        DateTime Aenderungsdatum { get; set; }
        string InstanzTyp { get; }
    }
}

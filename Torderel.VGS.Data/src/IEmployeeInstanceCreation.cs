using System;

namespace Torderel.VGS.Data
{
    /// <summary>
    /// Row for instances an employee has created, stamped with the creation date.
    /// </summary>
    public interface IEmployeeInstanceCreation
    {
        string Mandant { get; set; }
        object Infodaten { get; }
        string VJ { get; set; }
        string Teilauftrag { get; set; }
        string Checkliste { get; set; }
        DateTime Anlagedatum { get; set; }
        string InstanzTyp { get; }
    }
}

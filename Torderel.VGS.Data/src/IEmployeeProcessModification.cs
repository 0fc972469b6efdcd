using System;

namespace Torderel.VGS.Data
{
    /// <summary>
    /// Records which process an employee changed, and when.
    /// </summary>
    public interface IEmployeeProcessModification
    {
        string UniqueID { get; set; }
        string ProcessName { get; set; }
        DateTime Aenderungsdatum { get; set; }
    }
}

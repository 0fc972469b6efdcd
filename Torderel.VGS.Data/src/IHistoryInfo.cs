using System;

namespace Torderel.VGS.Data
{
    /// <summary>
    /// One dated value change with the employee who made it.
    /// </summary>
    public interface IHistoryInfo
    {
        DateTime HistoryDate { get; set; }
        string Value { get; set; }
        int EmployeeNumber { get; set; }
        string EmployeeName { get; set; }
    }
}

namespace Torderel.VGS.Data
{
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// List of the processes an employee has modified.
    /// </summary>
    public interface IEmployeeProcessModificationList : IList
    {
    }
}

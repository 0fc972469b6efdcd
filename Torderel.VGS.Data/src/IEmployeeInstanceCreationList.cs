namespace Torderel.VGS.Data
{
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// List of the instances an employee has created.
    /// </summary>
    public interface IEmployeeInstanceCreationList : IList
    {
    }
}

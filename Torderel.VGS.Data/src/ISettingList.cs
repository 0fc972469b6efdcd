namespace Torderel.VGS.Data
{
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// List of stored key/value settings of an employee.
    /// </summary>
    public interface ISettingList : IList<ISetting>
    {
    }
}

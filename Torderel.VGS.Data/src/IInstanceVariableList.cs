namespace Torderel.VGS.Data
{
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// List of the variables of an instance.
    /// </summary>
    public interface IInstanceVariableList : IList
    {
    }
}

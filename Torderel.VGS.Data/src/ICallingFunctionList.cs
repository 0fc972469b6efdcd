namespace Torderel.VGS.Data
{
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// List of calling functions (Arbeitshilfen), serialized as one XML text.
    /// </summary>
    public interface ICallingFunctionList : IList
    {
    }
}

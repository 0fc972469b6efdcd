namespace Torderel.VGS.Data
{
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// List of converter items (guid/id pairs) exchanged with the server's ID converter.
    /// </summary>
    public interface IConverterItemList : IList
    {
    }
}

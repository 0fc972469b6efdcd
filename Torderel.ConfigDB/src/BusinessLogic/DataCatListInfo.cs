using System.Runtime.InteropServices;

namespace Torderel.ConfigDB.BusinessLogic
{
    /// <summary>
    /// None is 0. Order must stay fixed for COM callers.
    /// </summary>
    [ComVisible(true)]
    [Guid("eb4432e3-c9a5-432a-83f7-21e0f7169397")]
    public enum DataCatListInfo
    {
        None,
        DataName,
        DataDir
    }
}

using System.Runtime.InteropServices;

namespace Torderel.ConfigDB.BusinessLogic
{
    /// <summary>
    /// Only the description can be set. Keep the values stable for COM.
    /// </summary>
    [ComVisible(true)]
    [Guid("eb443895-dee2-4b1f-a296-d0866e0bbead")]
    public enum SetAvailDirInfo
    {
        None,
        DirDescription
    }
}

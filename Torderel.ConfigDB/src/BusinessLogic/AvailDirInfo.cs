using System.Runtime.InteropServices;

namespace Torderel.ConfigDB.BusinessLogic
{
    /// <summary>
    /// COM-visible. Member order sets the values sent across COM, so do not reorder or insert.
    /// </summary>
    [ComVisible(true)]
    [Guid("eb443051-6e81-4d3f-a469-b3dfefdd1b96")]
    public enum AvailDirInfo
    {
        None,
        DirPath,
        DirPathDnc,
        Description,
        IsVisible
    }
}

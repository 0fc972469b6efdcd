using System.Runtime.InteropServices;

namespace Torderel.ConfigDB.BusinessLogic
{
    /// <summary>
    /// COM-visible selector. The position of each member is its wire value.
    /// </summary>
    [ComVisible(true)]
    [Guid("eb443179-5144-47e6-a5ee-cce2e602104f")]
    public enum SelDirInfo
    {
        None,
        AvailDirMachine,
        AvailDirEntry,
        OwnerCompId,
        DirPath,
        DirPathDnc,
        Description,
        IsLocal,
        IsVisible
    }
}

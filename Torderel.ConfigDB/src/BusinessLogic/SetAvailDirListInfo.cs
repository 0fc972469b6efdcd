using System.Runtime.InteropServices;

namespace Torderel.ConfigDB.BusinessLogic
{
    /// <summary>
    /// Same members as AvailDirListInfo without CompletePath, so the numbers differ between the two
    /// enums.
    /// </summary>
    [ComVisible(true)]
    [Guid("eb443b50-09f1-4b68-aa38-244414c2db49")]
    public enum SetAvailDirListInfo
    {
        None,
        DataCatDescription,
        Attributes,
        FixedPathPart,
        SubPathPart,
        MaxDescriptionLength,
        MaxDataPathLength,
        FreeChoice
    }
}

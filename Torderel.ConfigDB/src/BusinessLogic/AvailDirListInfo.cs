using System.Runtime.InteropServices;

namespace Torderel.ConfigDB.BusinessLogic
{
    /// <summary>
    /// Values are passed by number through COM. Append new members only.
    /// </summary>
    [ComVisible(true)]
    [Guid("eb44376d-6255-4127-892d-e96ac5f8cb97")]
    public enum AvailDirListInfo
    {
        None,
        CompletePath,
        DataCatDescription,
        Attributes,
        FixedPathPart,
        SubPathPart,
        MaxDescriptionLength,
        MaxDataPathLength,
        FreeChoice
    }
}

namespace Torderel.VGS.BusinessCore.MainController.Business
{
    /// <summary>
    /// Values of ITreeEntry.TreeEntryFolderKZ.
    /// </summary>
    public enum TreeEntryFolderStatus
    {
        NoFolder = 0,
        Folder = 1
    }

    /// <summary>
    /// Values of ITreeEntry.TreeEntryCallingFunctionKZ: an entry that opens a document (calling
    /// function) instead of a process.
    /// </summary>
    public enum TreeEntryCallingFunctionStatus
    {
        NoCallingFunction = 0,
        Document = 1
    }

    /// <summary>
    /// The fields an activity search looks in (values of the search field list).
    /// </summary>
    public enum ProcessSearchFields
    {
        TITLE = 0,
        NAME = 1,
        DETAIL = 2,
        BENEFIT = 3,
        LINK = 4,
        ZUSTAENDIGKEIT = 5,
        NOTIZ = 6,
        MANDANTENBESONDERHEIT = 7
    }
}

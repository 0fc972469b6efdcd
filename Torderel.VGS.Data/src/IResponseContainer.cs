namespace Torderel.VGS.Data
{
    /// <summary>
    /// This Interface provides properties for detail information about a successful ProcessChange.
    /// </summary>
    public interface IResponseContainer
    {
        /// <summary>
        /// Returns a TreeEntry, that contains a created Process
        /// </summary>
        ITreeEntry CreatedTreeEntry { get; set; }
        /// <summary>
        /// Returns a created Process
        /// </summary>
        IProcess CreatedProcess { get; set; }
        /// <summary>
        /// Returns all TreeEntries, that are affected by the ProcessChange
        /// </summary>
        ITreeEntryList AffectedTreeEntries { get; }

        /// <summary>
        /// Adds one entry to AffectedTreeEntries.
        /// </summary>
        void AddAffectedTreeEntry(ITreeEntry treeEntry);
        void AddAffectedTreeEntries(ITreeEntryList treeEntries);
    }
}

namespace Torderel.VGS.Data
{
    using Torderel.VGS.DataContracts;
    using Torderel.VGS.Core;

    /// <summary>
    /// Result of a create operation: the created tree entry and process, plus every tree entry the
    /// operation touched.
    /// </summary>
    public class ResponseContainer : IResponseContainer
    {
        public ITreeEntry CreatedTreeEntry { get; set; }

        /// <summary>
        /// Has no public setter; constructors must assign the list before any Add call.
        /// </summary>
        public ITreeEntryList AffectedTreeEntries { get; }

        public IProcess CreatedProcess { get; set; }

        /// <summary>
        /// Starts with an empty affected list, so AddAffectedTreeEntry works without a created
        /// entry.
        /// </summary>
        public ResponseContainer()
        {
            this.AffectedTreeEntries = new TreeEntryList();
        }

        public ResponseContainer(ITreeEntry createdTreeEntry)
        {
            this.CreatedTreeEntry = createdTreeEntry;
            this.AffectedTreeEntries = new TreeEntryList();
            this.AddAffectedTreeEntry(createdTreeEntry);
        }

        /// <summary>
        /// Sets CreatedProcess in addition to what the chained single-argument constructor sets.
        /// </summary>
        public ResponseContainer(ITreeEntry createdTreeEntry, IProcess createdProcess) : this(createdTreeEntry)
        {
            this.CreatedTreeEntry = createdTreeEntry;
            this.CreatedProcess = createdProcess;
            this.AffectedTreeEntries = new TreeEntryList();
            this.AddAffectedTreeEntry(createdTreeEntry);
        }

        /// <summary>
        /// Adds the entry without checking for null or duplicates.
        /// </summary>
        public void AddAffectedTreeEntry(ITreeEntry treeEntry)
        {
            this.AffectedTreeEntries.Add(treeEntry);
        }

        public void AddAffectedTreeEntries(ITreeEntryList treeEntries)
        {
            this.AffectedTreeEntries.AddRange(treeEntries);
        }
    }
}

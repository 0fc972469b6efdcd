namespace Torderel.VGS.Data
{
    using System;

    using Torderel.VGS.DataContracts;
    using Torderel.VGS.DataContracts.DataNoSerialisation;

    /// <summary>
    /// Holds one entry of an import run: the tree entry being imported, its database counterpart,
    /// and the user's import and release choices.
    /// </summary>
    public class ImporterItem
    {
        private ImporterItemError importerItemError;

        public ImporterItem()
        {
        }

        /// <summary>
        /// An item for an entry of the archive and its counterpart in the database.
        /// </summary>
        public ImporterItem(TreeEntry treeEntryItemToImport, ITreeEntry treeEntryDB)
        {
            this.TreeEntryItemToImport = treeEntryItemToImport;
            this.TreeEntryDB = treeEntryDB;
            this.UniqueID = treeEntryItemToImport?.ProcessUniqueID;
        }

        public TreeEntry TreeEntryItemToImport { get; set; }

        /// <summary>
        /// Unique id of the process the item imports.
        /// </summary>
        public string UniqueID { get; set; }

        public IProcessDescriptor ProcessDescriptorDB { get; set; }

        public ITreeEntry TreeEntryDB { get; set; }

        public bool Import { get; set; }

        public bool Importable { get; set; }

        public DateTime? ProcessChangeDate { get; set; }

        public bool NewlyCreated { get; set; }

        public bool TreeCallingFunctionEmbedded { get; set; }

        public bool AsCopy { get; set; }

        public bool Release { get; set; }

        public bool Releasable { get; set; }
        
        //// ReSharper disable InconsistentNaming
        public ImporterItemError ImporterItemError
        {
            get
            {
                return this.importerItemError ?? (this.importerItemError = new ImporterItemError());
            }

            set
            {
                this.importerItemError = value;
            }
        }
    }
}

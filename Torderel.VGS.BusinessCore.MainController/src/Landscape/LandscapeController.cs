namespace Torderel.VGS.BusinessCore.MainController.Landscape
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Torderel.VGS.BusinessCore.Interface;
    using Torderel.VGS.BusinessCore.MainController.Business;
    using Torderel.VGS.Core;
    using Torderel.VGS.Data;

    /// <summary>
    /// Provides methods for the Landscape.
    /// </summary>
    public class LandscapeController
    {
        #region Fields

        private Dictionary<string, TreeEntry> treeEntries;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="LandscapeController"/> class.
        /// </summary>
        /// <param name="businessController">BussinessController to provide access to services</param>
        public LandscapeController(BusinessController businessController)
        {
            this.BusinessController = businessController;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the BusinessController.
        /// </summary>
        public BusinessController BusinessController { get; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Gets the TreeUniqueId from a process with a given UniqueId.
        /// </summary>
        /// <param name="processUniqueId"> The process Unique Id</param>
        /// <param name="processImporter">The ProcessImporter</param>
        /// <returns>A string representing the TreeUniqueId</returns>
        public string GetTreeUniqueIdFromProcessUniqueId(string processUniqueId, ProcessImporter processImporter)
        {
            // Treedata was not yet provided?
            if (this.treeEntries == null)
            {
                // The map is built lazily from the importer on first use. Once it is filled, a
                // different importer passed later is ignored until Reset is called.
                this.InitializeTreeDataProcessImporter(processImporter);
            }

            // This is a linear scan over all kept entries. The first entry whose ProcessUniqueID
            // matches wins, and null is returned if none does.
            foreach (KeyValuePair<string, TreeEntry> treeEntryPair in this.treeEntries)
            {
                TreeEntry entry = treeEntryPair.Value;

                if (entry.ProcessUniqueID == processUniqueId)
                {
                    return entry.TreeEntryUniqueID;
                }
            }

            return null;
        }

        /// <summary>
        /// Delivering LandscapePageContent by requesting the DatabaseController.
        /// </summary>
        /// <param name="treeUniqueId"> TreeEntryID for the requested Page.</param>
        /// <returns>List of LandscapeTiles to be shown on Page.</returns>
        public LandscapeLayer GetProcessLandscapeLayerFromDb(string treeUniqueId)
        {
            // Initialize data model?
            if (this.treeEntries == null)
            {
                // This uses the database source. Whichever source fills the map first serves every
                // later call until Reset.
                this.InitializeTreeDataDb();
            }

            var breadcrumb = this.GetBreadCrumbTilesOfParentId(treeUniqueId);

            // A non-empty id must be a key of the map, or the indexer throws. A process entry
            // yields a single tile carrying the process, while a null or empty id or a folder
            // yields the child level.
            IReadOnlyCollection<LandscapeTile> tiles = !string.IsNullOrEmpty(treeUniqueId) && this.treeEntries?[treeUniqueId].ProcessID != null
                           ? new List<LandscapeTile> { this.GetProcessAsTileFromDb(this.treeEntries[treeUniqueId]) }
                           : this.GetTilesOfParentId(treeUniqueId);

            return new LandscapeLayer(breadcrumb, tiles);
        }

        /// <summary>
        /// Delivering the landscape layer of a certain TreeEntry by requesting the ProcessImporter.
        /// </summary>
        /// <param name="processImporter">Is used for a lookup table.</param>
        /// <param name="treeUniqueId">TreeEntryId that is processed.</param>
        /// <returns>LandscapeLayer containing the breadcrumb and the tiles of the page.</returns>
        public LandscapeLayer GetProcessLandscapeLayerFromProcessImporter(string treeUniqueId, ProcessImporter processImporter)
        {
            // Have tree data been initialized?
            if (this.treeEntries == null)
            {
                this.InitializeTreeDataProcessImporter(processImporter);
            }

            // The breadcrumb is built before the tiles and also requires the id to be present in
            // the map.
            var breadcrumb = this.GetBreadCrumbTilesOfParentId(treeUniqueId);

            // Return the tiles of the next tree level.
            IReadOnlyCollection<LandscapeTile> tiles = !string.IsNullOrEmpty(treeUniqueId) && !string.IsNullOrEmpty(this.treeEntries?[treeUniqueId].ProcessUniqueID)
                                                       ? new List<LandscapeTile> { this.GetProcessAsTileFromProcessImporter(this.treeEntries[treeUniqueId], processImporter) }
                                                       : this.GetTilesOfParentId(treeUniqueId);

            return new LandscapeLayer(breadcrumb, tiles);
        }

        /// <summary>
        /// Extracts the tiles of a certain node of the tree.
        /// </summary>
        /// <param name="parentUniqueId">TreeEntryId of the parent of the requested tiles.</param>
        /// <returns>Tiles of a certain tree level.</returns>
        private IReadOnlyCollection<LandscapeTile> GetTilesOfParentId(string parentUniqueId)
        {
            // Only two levels are loaded: the direct children, each with its own children attached
            // as ChildTiles. Grandchildren get no further nesting.
            List<LandscapeTile> tiles = new List<LandscapeTile>();

            // First add all tiles that are parameter of the id.
            foreach (LandscapeTile tile in this.GetTilesOfParentUniqueId(parentUniqueId))
            {
                tiles.Add(tile);

                // Add the childtiles of the parameter tile as properties.
                foreach (LandscapeTile childTile in this.GetTilesOfParentUniqueId(tile.TreeUniqueId))
                {
                    tile.ChildTiles.Add(childTile);
                }
            }

            return tiles.AsReadOnly();
        }

        /// <summary>
        /// Resets dirty cache data.
        /// </summary>
        public void Reset()
        {
            // Clears the cached tree so that the next request reads its source again, whether
            // database or importer.
            this.treeEntries = null;
        }

        /// <summary>
        /// Starts the function of the TreeEntry via the BusinessController.
        /// </summary>
        /// <param name="treeUniqueId">TreeEntryUniqueID of the TreeEntry.</param>
        public void StartTreeEntryFunction(string treeUniqueId)
        {
            // This uses the map without initializing it, so a page must have been loaded first.
            if (this.treeEntries.ContainsKey(treeUniqueId))
            {
                this.BusinessController.StartTreeEntryFunction(this.treeEntries[treeUniqueId]);
            }
        }

        #endregion

        #region Methods
        
        /// <summary>
        /// Reads the tree data from DatabaseController.
        /// </summary>
        private void InitializeTreeDataDb()
        {
            // The cache is replaced before reading, so a failed or empty read leaves an empty map
            // and later calls do not read again until Reset clears it.
            this.treeEntries = new Dictionary<string, TreeEntry>();

            IDictionary<VGSParameterKeys, string> parameterMapping = new Dictionary<VGSParameterKeys, string>();
            // Without a VgsManager the result is null, and only a non-null result that
            // deserializes to a TreeEntryList adds any entries.
            var serializedTrees = this.BusinessController.VgsManager?.GetTreeEntryList(parameterMapping);

            if (Torderel.VGS.DataContracts.DataSerializer.Deserialize<ITreeEntryList>(serializedTrees) is TreeEntryList treeDataList)
            {
                // Only visible entries that are not locked for display are kept. Any entry whose
                // parent was filtered out can no longer be reached from the root level.
                foreach (TreeEntry treeEntry in treeDataList.Where(treeEntry => treeEntry.TreeEntryVisibleKZ == 1 && treeEntry.TreeLockShowKZ == 0))
                {
                    // Add throws on a duplicate TreeEntryUniqueID, so the stored list must hold
                    // unique ids.
                    this.treeEntries.Add(treeEntry.TreeEntryUniqueID, treeEntry);
                }
            }

        }

        /// <summary>
        /// Reads the Treee data from ProcessImporter.
        /// </summary>
        /// <param name="processImporter">Source object for the tree data.</param>
        private void InitializeTreeDataProcessImporter(ProcessImporter processImporter)
        {
            // The importer variant builds its map the same way, but it also accepts entries that
            // have no id yet.
            this.treeEntries = new Dictionary<string, TreeEntry>();

            var treeDataList = processImporter.TreeEntryList;
            if (treeDataList != null)
            {
                foreach (TreeEntry treeEntry in treeDataList.Where(treeEntry => treeEntry.TreeEntryVisibleKZ == 1 && treeEntry.TreeLockShowKZ == 0))
                {
                    if (string.IsNullOrEmpty(treeEntry.TreeEntryUniqueID))
                    {
                        // An entry without an id gets a fresh GUID written back onto the imported
                        // object. The id therefore differs on every initialization, and no entry
                        // can name it as a parent.
                        treeEntry.TreeEntryUniqueID = Guid.NewGuid().ToString();
                    }

                    this.treeEntries.Add(treeEntry.TreeEntryUniqueID, treeEntry);
                }
            }
        }

        /// <summary>
        /// Extracts tiles in regard to a UniqueId.
        /// </summary>
        /// <param name="uniqueId">TreeEntryUniqueId to extract tiles from.</param>
        /// <returns>List of tiles in regard to the UniqueId.</returns>
        private List<LandscapeTile> GetTilesOfParentUniqueId(string uniqueId)
        {
            List<LandscapeTile> tiles = new List<LandscapeTile>();

            foreach (KeyValuePair<string, TreeEntry> treeEntryPair in this.treeEntries)
            {
                // A null uniqueId matches entries whose parent id is null, which are the root
                // entries.
                if (treeEntryPair.Value.TreeEntryParentUniqueID == uniqueId)
                {
                    LandscapeTile tile = new LandscapeTile(treeEntryPair.Value);

                    if (tile.Type == LandscapeTileType.Link)
                    {
                        // For link types the images have to be extracted, because currently we don't know if childelements of those tiles may exist.
                        ImageExtractor extractor = new ImageExtractor(this.BusinessController.WorkItem);
                        // Only link tiles get an image here, one per matching entry, so every call
                        // pays for the extraction again.
                        ExtractedImage extractedImage = extractor.ExtractImagesForFunction(treeEntryPair.Value.TreeCallingFunction, true);
                        tile.Image = extractedImage.Image;
                    }

                    tiles.Add(tile);
                }
            }

            return tiles;
        }

        /// <summary>
        /// Extracts the breadcrumb tiles for the displayed landscape.
        /// </summary>
        /// <param name="parentUniqueId">Unique id of the current parent.</param>
        /// <returns>List of the landscape tiles leading from the root to the current parent.</returns>
        private IReadOnlyCollection<LandscapeTile> GetBreadCrumbTilesOfParentId(string parentUniqueId)
        {
            List<LandscapeTile> breadcrumb = new List<LandscapeTile>();

            // The root level has no breadcrumb.
            if (string.IsNullOrEmpty(parentUniqueId))
            {
                return breadcrumb;
            }

            // The walk goes from the current node up to the root, and inserting at index 0 keeps
            // the order root first. Every ancestor must be in the map, or the indexer throws. For
            // example, with C under B under A, the result is A, B, C.
            while (!string.IsNullOrEmpty(parentUniqueId))
            {
                breadcrumb.Insert(0, new LandscapeTile(this.treeEntries[parentUniqueId]));
                parentUniqueId = this.treeEntries[parentUniqueId].TreeEntryParentUniqueID;
            }

            return breadcrumb.AsReadOnly();
        }

        /// <summary>
        /// Extracts the process of the given TreeEntry from the database<see cref="DatabaseController">DatabaseController.GetProcess</see>.
        /// </summary>
        /// <param name="treeEntry">TreeEntry containing the process's Id.</param>
        /// <returns>Land0scapeTile representing the process.</returns>
        private LandscapeTile GetProcessAsTileFromDb(TreeEntry treeEntry)
        {
            LandscapeTile processTile = null;

            if (treeEntry.ProcessID != null)
            {
                // Version 0 and false are passed unchanged. The loaded process is marked as locked
                // for editing because the landscape only displays it.
                var process = this.BusinessController.DataController.GetProcess(treeEntry.ProcessID.Value, 0, false);
                if (process != null)
                {
                    process.IsLockedEditing = true;
                }

                processTile = new LandscapeTile(treeEntry) { Process = process };
            }

            return processTile;
        }

        #endregion

        /// <summary>
        /// Reads a process that lives inside the LandscapeExchange type, means the process has no connection to the database and will be transferred through files.
        /// </summary>
        /// <param name="treeEntry">Container containing the informations of a tree entry.</param>
        /// <param name="processImporter">Source object of the tree data.</param>
        /// <returns>LandscapeTile containing the processname of the treeentry paramter.</returns>
        private LandscapeTile GetProcessAsTileFromProcessImporter(TreeEntry treeEntry, ProcessImporter processImporter)
        {
            LandscapeTile processTile = null;

            // Entries without a ProcessUniqueID give a null tile, which still ends up inside the
            // one-element list.
            if (!string.IsNullOrEmpty(treeEntry.ProcessUniqueID))
            {
                var process = processImporter.GetProcess(treeEntry.ProcessUniqueID);
                if (process != null)
                {
                    process.IsLockedEditing = true;
                }

                processTile = new LandscapeTile(treeEntry) { Process = process };
            }

            return processTile;
        }
    }
}

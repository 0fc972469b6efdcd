using System;
using System.Collections.Generic;
using System.Linq;
using Torderel.VGS.ClientPlugIn.Presentation.Wpf.Landscape.Data;
using Torderel.VGS.Core;
using Torderel.VGS.DataContracts;
using Torderel.VGS.BusinessCore.DataExchange;
using Torderel.VGS.BusinessCore.MainController.Business;
using Torderel.VGS.Data;

namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.Landscape.Business
{
    /// <summary>
    /// Implements the (business) controller for the landscape view.
    /// </summary>
    public class LandscapeController
    {
        // Cached tree entries including hierarchy of processes to folders 
        private Dictionary<string, ITreeEntry> treeEntries;

        /// <summary>
        /// Gets the business controller.
        /// </summary>
        public BusinessController BusinessController { get; }

        /// <summary>
        /// Initializes a new instance of the LandscapeController class,
        /// which basically represents the controller for landscape view .
        /// </summary>
        /// <param name="businessController">Business controller.</param>
        public LandscapeController(BusinessController businessController)
        {
            BusinessController = businessController;
        }

        /// <summary>
        /// Gets the treeUniqueId by the corresponding processUniqueId in an imported (client-data mode) dataset (e.g. import by xml).
        /// </summary>
        /// <param name="processUniqueId">Corresponding treeUniqueId to processUniqueId.</param>
        /// <param name="importer">Importer with process data which are to be shown.</param>
        /// <returns>treeUniqueId.</returns>
        public string GetTreeUniqueIdFromProcessUniqueId(string processUniqueId, Importer importer)
        {
            // The cache is filled only once; after a Reset or on first use it is loaded from this
            // importer, and later calls ignore the importer passed.
            if (treeEntries == null)
            {
                InitializeTreeDataImporter(importer);
            }

            foreach (var treeEntry in treeEntries)
            {
                var entry = treeEntry.Value;
                if (entry.ProcessUniqueID == processUniqueId)
                {
                    return entry.TreeEntryUniqueID;
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the landscape level by tree unique id from db. 
        /// </summary>
        /// <param name="treeUniqueId">Tree unique id, the supposed parent id.</param>
        /// <returns>Landscape layer collection.</returns>
        public LandscapeLayer GetProcessLandscapeLayerFromDb(string treeUniqueId)
        {
            if (treeEntries == null)
            {
                // If the cache was last filled from an importer, it is reused here as it is, so
                // call Reset when switching sources.
                InitializeTreeDataDb();
            }

            var breadCrumbTiles = GetBreadCrumbTilesOfParentId(treeUniqueId);
            // A null or empty id lists the root entries. Otherwise a folder lists its children,
            // and a process entry shows only its own tile. An id missing from the cache throws
            // KeyNotFoundException.
            var tiles = string.IsNullOrEmpty(treeUniqueId) || treeEntries?[treeUniqueId].ProcessID == null
                ? GetTilesOfParentId(treeUniqueId)
                : new List<LandscapeTile> { GetProcessAsTileFromDb(treeEntries[treeUniqueId]) };

            return new LandscapeLayer(breadCrumbTiles, tiles);
        }

        /// <summary>
        /// Gets the landscape level by tree unique id from xml data. 
        /// </summary>
        /// <param name="treeUniqueId">Tree unique id, the supposed parent id.</param>
        /// <param name="importer">Importer with process data.</param>
        /// <returns>Landscape layer collection.</returns>
        public LandscapeLayer GetProcessLandscapeLayerFromImporter(string treeUniqueId, Importer importer)
        {
            if (treeEntries == null)
            {
                InitializeTreeDataImporter(importer);
            }

            var breadCrumbTiles = GetBreadCrumbTilesOfParentId(treeUniqueId);
            // Same branching as the database variant, but the process comes from the importer.
            var tiles = string.IsNullOrEmpty(treeUniqueId) || treeEntries?[treeUniqueId].ProcessID == null
                ? GetTilesOfParentId(treeUniqueId)
                : new List<LandscapeTile> { GetProcessAsTileFromImporter(treeEntries[treeUniqueId], importer) };

            return new LandscapeLayer(breadCrumbTiles, tiles);
        }

        /// <summary>
        /// Gets a list of tiles (representing tree entries) of the given parent unique id.
        /// </summary>
        /// <param name="parentUniqueId">Parent unique id of the tiles which are to be retrieved.</param>
        /// <returns>List of tiles.</returns>
        private IReadOnlyCollection<LandscapeTile> GetTilesOfParentId(string parentUniqueId)
        {
            var result = new List<LandscapeTile>();

            // Builds two levels only: each tile gets its direct children, and grandchildren are
            // not attached.
            foreach (var tile in GetTilesOfParentUniqueId(parentUniqueId))
            {
                result.Add(tile);
                foreach (var childTile in GetTilesOfParentUniqueId(tile.TreeUniqueId))
                {
                    tile.ChildTiles.Add(childTile);
                }
            }

            return result.AsReadOnly();
        }

        /// <summary>
        /// Resets the tree entries.
        /// </summary>
        public void Reset()
        {
            // Forces the next call to reload the entries from its source.
            treeEntries = null;
        }

        /// <summary>
        /// Starts the tree entry function.
        /// </summary>
        /// <param name="treeUniqueId">Tree unique id.</param>
        public void StartTreeEntryFunction(string treeUniqueId)
        {
            // Throws if the cache has not been loaded yet; unknown ids are ignored.
            if (treeEntries.ContainsKey(treeUniqueId))
            {
                BusinessController.StartTreeEntryFunction(treeEntries[treeUniqueId]);
            }
        }

        /// <summary>
        /// Initializes the tree data from db.
        /// </summary>
        private void InitializeTreeDataDb()
        {
            treeEntries = new Dictionary<string, ITreeEntry>();
            // An empty parameter set requests the full tree list.
            IDictionary<VGSParameterKeys, string> parameters = new Dictionary<VGSParameterKeys, string>();
            var serialized = BusinessController.VgsManager?.GetTreeEntryList(parameters);

            // If nothing is returned or the result is not a TreeEntryList, the cache stays empty,
            // not null, so it is not loaded again until Reset.
            if (DataSerializer.Deserialize<ITreeEntryList>(serialized) is TreeEntryList treeEntryList)
            {
                // Hidden entries and locked entries are left out, so a lookup by their id throws
                // later. A duplicate id throws ArgumentException.
                foreach (var treeEntry in treeEntryList.Where(treeEntry => treeEntry.TreeEntryVisibleKZ == 1 && treeEntry.TreeLockShowKZ == 0))
                {
                    treeEntries.Add(treeEntry.TreeEntryUniqueID, treeEntry);
                }
            }
        }

        /// <summary>
        /// Initializes the tree data from importer.
        /// </summary>
        /// <param name="importer">Importer.</param>
        private void InitializeTreeDataImporter(Importer importer)
        {
            treeEntries = new Dictionary<string, ITreeEntry>();
            var treeEntryList = importer.GetTreeEntryList(true);

            if (treeEntryList != null)
            {
                foreach (var treeEntry in treeEntryList.Where(treeEntry => treeEntry.TreeEntryVisibleKZ == 1 && treeEntry.TreeLockShowKZ == 0))
                {
                    // Imported entries can lack an id; a fresh GUID makes the entry a dictionary
                    // key, though its children cannot point to it.
                    if (string.IsNullOrEmpty(treeEntry.TreeEntryUniqueID))
                    {
                        treeEntry.TreeEntryUniqueID = Guid.NewGuid().ToString();
                    }

                    treeEntries.Add(treeEntry.TreeEntryUniqueID, treeEntry);
                }
            }
        }

        /// <summary>
        /// Gets the tiles of the given parent unique id.
        /// </summary>
        /// <param name="uniqueId">Parent unique id of the tile which are to be retrieved.</param>
        /// <returns>List of landscape tiles.</returns>
        private List<LandscapeTile> GetTilesOfParentUniqueId(string uniqueId)
        {
            var result = new List<LandscapeTile>();

            foreach (var treeEntry in treeEntries)
            {
                // Root entries match when both the parent id and the argument are null; an empty
                // string only matches an empty parent id.
                if (treeEntry.Value.TreeEntryParentUniqueID == uniqueId)
                {
                    var tile = new LandscapeTile(treeEntry.Value);
                    // Only link tiles get an icon, taken from the function they call; other tiles
                    // keep a null Icon.
                    if (tile.Type == LandscapeTileType.Link)
                    {
                        var extractedImage = BusinessController.ImageExtractor.ExtractIconsForFunction(treeEntry.Value.TreeCallingFunction);
                        tile.Icon = extractedImage.Icon;
                    }

                    result.Add(tile);
                }
            }

            return result;
        }

        /// <summary>
        /// Gets the bread crumb tiles of the given parent unique id.
        /// </summary>
        /// <param name="parentUniqueId">Parent unique id.</param>
        /// <returns>List of landscape tiles.</returns>
        private IReadOnlyCollection<LandscapeTile> GetBreadCrumbTilesOfParentId(string parentUniqueId)
        {
            var list = new List<LandscapeTile>();
            if (string.IsNullOrEmpty(parentUniqueId))
            {
                return list;
            }

            // Walks up from the given entry to the root, inserting at the front, so the list runs
            // root first and the given entry last. If a parent is filtered out or missing, this
            // throws, and a parent cycle never ends.
            while (!string.IsNullOrEmpty(parentUniqueId))
            {
                list.Insert(0, new LandscapeTile(treeEntries[parentUniqueId]));
                parentUniqueId = treeEntries[parentUniqueId].TreeEntryParentUniqueID;
            }

            return list.AsReadOnly();
        }

        /// <summary>
        /// Gets the process as tile from db.
        /// </summary>
        /// <param name="treeEntry">Tree entry.</param>
        /// <returns>Landscape tile.</returns>
        private LandscapeTile GetProcessAsTileFromDb(ITreeEntry treeEntry)
        {
            LandscapeTile result = null;

            // Returns null when the entry has no numeric process id.
            if (treeEntry.ProcessID != null)
            {
                var process = BusinessController.GetProcess(treeEntry.ProcessID.Value, 0, false);
                if (process != null)
                {
                    // Shown processes are locked so the landscape cannot edit them; a process that
                    // is not found leaves the tile with a null Process.
                    process.IsLockedEditing = true;
                }
                result = new LandscapeTile(treeEntry)
                {
                    Process = process
                };
            }

            return result;
        }

        /// <summary>
        /// Gets the process as tile from xml file.
        /// </summary>
        /// <param name="treeEntry">Tree entry.</param>
        /// <param name="importer">Belonging importer.</param>
        /// <returns>Landscape tile.</returns>
        private LandscapeTile GetProcessAsTileFromImporter(ITreeEntry treeEntry, Importer importer)
        {
            LandscapeTile result = null;

            // Imported entries are matched by process unique id, not by the numeric id.
            if (!string.IsNullOrEmpty(treeEntry.ProcessUniqueID))
            {
                var process = importer.GetProcess(treeEntry.ProcessUniqueID, true);
                if (process != null)
                {
                    process.IsLockedEditing = true;
                }

                result = new LandscapeTile(treeEntry)
                {
                    Process = process
                };
            }

            return result;
        }
    }
}

using System.Collections.ObjectModel;
using System.Drawing;
using Torderel.VGS.Data;

namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.Landscape.Data
{
    /// <summary>
    /// Implements the abstraction of an single "tile" (process view or folder) on the landscape.
    /// </summary>
    public class LandscapeTile
    {
        // The belonging tree entry to the tile
        private readonly ITreeEntry treeEntry;

        /// <summary>
        /// Gets the tree unique id of the belonging tree entry.
        /// </summary>
        public string TreeUniqueId => treeEntry?.TreeEntryUniqueID;

        /// <summary>
        /// Gets the name of the tile.
        /// </summary>
        public string Name => treeEntry?.TreeEntryName;

        /// <summary>
        /// Gets the belonging process as process unique id.
        /// </summary>
        public string ProcessUniqueId => treeEntry?.ProcessUniqueID;

        /// <summary>
        /// Gets or sets the tile's icon.
        /// </summary>
        public Icon Icon { get; set; }

        /// <summary>
        /// Gets the type of the landscape tile (tile, folder or link).
        /// </summary>
        public LandscapeTileType Type
        {
            // Reads the tree entry directly, so a tile built with a null entry throws here, while
            // the other properties only return null.
            get
            {
                // The link flag is checked before the folder flag, so an entry with both flags set
                // counts as a link.
                if (treeEntry.TreeEntryCallingFunctionKZ == 1)
                {
                    return LandscapeTileType.Link;
                }

                if (treeEntry.TreeEntryFolderKZ == 1)
                {
                    return LandscapeTileType.Ordner;
                }

                return LandscapeTileType.Prozess;
            }
        }

        /// <summary>
        /// Gets or sets the process if it is retrieved from db.
        /// For localy data imported by xml file, the belonging process should be ignored.
        /// </summary>
        public IProcess Process { get; set; }

        /// <summary>
        /// Gets a collection of child tiles.
        /// </summary>
        public Collection<LandscapeTile> ChildTiles { get; } = new Collection<LandscapeTile>();

        /// <summary>
        /// Initializes a new instance of the <see cref="LandscapeTile"/> class.
        /// </summary>
        /// <param name="treeEntry">Corresponding tree entry.</param>
        public LandscapeTile(ITreeEntry treeEntry)
        {
            // The entry may be null; the id, name and process id properties then return null.
            this.treeEntry = treeEntry;
        }
    }
}

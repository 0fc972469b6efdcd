namespace Torderel.VGS.BusinessCore.MainController.Landscape
{
    using System.Collections.ObjectModel;
    using System.Drawing;
    using Torderel.VGS.Data;

    /// <summary>
    /// Container for the data of a LandscapeTile.
    /// </summary>
    public class LandscapeTile
    {
        /// <summary>
        /// Instance of the data behind the tile.
        /// </summary>
        private readonly TreeEntry treeEntry;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="LandscapeTile"/> class.
        /// </summary>
        /// <param name="treeEntry">Data representing a Tile of the Landscape.</param>
        public LandscapeTile(TreeEntry treeEntry)
        {
            // The entry is held by reference, so changes to it, such as a generated id, show
            // through the properties.
            this.treeEntry = treeEntry;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the TreeEntry Unique Id of the tile.
        /// </summary>
        public string TreeUniqueId => this.treeEntry?.TreeEntryUniqueID;

        /// <summary>
        /// Gets the name of the process.
        /// </summary>
        public string Name => this.treeEntry?.TreeEntryName;

        /// <summary>
        /// Gets the unique Id of the process, connected to the tile.
        /// </summary>
        public string ProcessUniqueId => this.treeEntry?.ProcessUniqueID;

        /// <summary>
        /// Gets or sets the image that is shown on the tile.
        /// </summary>
        public Bitmap Image { get; set; }

        /// <summary>
        /// Gets the type of the tile.
        /// </summary>
        public LandscapeTileType Type
        {
            // Precedence matters here: the calling-function flag overrides the folder flag.
            // Everything that is neither a link nor a folder counts as a process. This getter
            // needs a non-null entry, unlike the other properties, which return null instead.
            get
            {
                // If a CallingFunction is defined, the tile represents a shortcut to a task, outside of the landscape - execute that.
                if (this.treeEntry.TreeEntryCallingFunctionKZ == 1)
                {
                    return LandscapeTileType.Link;
                }
                else if (this.treeEntry.TreeEntryFolderKZ == 1)
                {
                    return LandscapeTileType.Ordner;
                }
                else
                {
                    return LandscapeTileType.Prozess;
                }
            }
        }

        /// <summary>
        /// Gets the Tiles that are attached to this tile like a child.
        /// </summary>
        public Collection<LandscapeTile> ChildTiles { get; } = new Collection<LandscapeTile>();

        /// <summary>
        /// Gets or sets the process attached to the tile.
        /// </summary>
        public IProcess Process { get; set; }

        #endregion
    }
}

namespace Torderel.VGS.BusinessCore.MainController.Landscape
{
    using System.Collections.Generic;

    /// <summary>
    /// Bundles the breadcrumb tiles and the page tiles of a layer of the landscape.
    /// </summary>
    public class LandscapeLayer
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LandscapeLayer"/> class.
        /// </summary>
        /// <param name="breadcrumb">Tiles for the breadcrumb of the landscape's layer.</param>
        /// <param name="tiles">Tiles of the landscape's layer.</param>
        public LandscapeLayer(IReadOnlyCollection<LandscapeTile> breadcrumb, IReadOnlyCollection<LandscapeTile> tiles)
        {
            // Both collections are stored as given. The breadcrumb is empty at the root.
            this.BreadCrumb = breadcrumb;
            this.Tiles = tiles;
        }

        /// <summary>
        /// Gets tiles of the landscape breadcrumb, leading from the root to the current parent in the landscape.
        /// </summary>
        public IReadOnlyCollection<LandscapeTile> BreadCrumb { get; }

        /// <summary>
        /// Gets the tiles for the next landscape layer.
        /// </summary>
        public IReadOnlyCollection<LandscapeTile> Tiles { get; }
    }
}

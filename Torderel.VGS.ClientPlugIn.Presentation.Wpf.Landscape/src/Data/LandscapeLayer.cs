using System.Collections.Generic;

namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.Landscape.Data
{
    /// <summary>
    /// Implements the abstraction of a single "layer" (landscape view) as breadcrumb and tiles.
    /// </summary>
    public class LandscapeLayer
    {
        /// <summary>
        /// Initializes a new instance of the LandscapeLayer class, which represent a layer on the landscape view (breadcrumb + tiles).
        /// </summary>
        /// <param name="breadcrumb">Breadcrumb.</param>
        /// <param name="tiles">Tiles.</param>
        public LandscapeLayer(IReadOnlyCollection<LandscapeTile> breadcrumb, IReadOnlyCollection<LandscapeTile> tiles)
        {
            // The collections are stored as given, not copied, so the controller's read-only lists
            // back both properties; an empty breadcrumb means the root level.
            BreadCrumb = breadcrumb;
            Tiles = tiles;
        }

        /// <summary>
        /// Gets the breadcrumb of the landscape layer as list of tiles.
        /// </summary>
        public IReadOnlyCollection<LandscapeTile> BreadCrumb { get; }

        /// <summary>
        /// Gets the tiles which should be shown on the landscape layer representation a list of tiles.
        /// </summary>
        public IReadOnlyCollection<LandscapeTile> Tiles { get; }
    }
}

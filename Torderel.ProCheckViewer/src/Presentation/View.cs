namespace Torderel.ProCheckViewer.Presentation
{
    public enum View
    {
        /// <summary>
        /// Default is another name for Tile (0), so both denote the same value.
        /// </summary>
        Default = Tile,
        Classic = 1,
        Tile = 0
    }
}

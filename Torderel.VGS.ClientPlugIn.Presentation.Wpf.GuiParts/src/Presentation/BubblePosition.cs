namespace Torderel.VGS.ClientPlugIn.Presentation.Wpf.GuiParts.Presentation
{
    /// <summary>
    /// Bubble Position
    /// </summary>
    public enum BubblePosition
    {
        /// <summary>
        /// Bubble in top right edge
        /// </summary>
        TopRight = 0,

        /// <summary>
        /// Bubble in top left edge
        /// </summary>
        TopLeft = 1,

        /// <summary>
        /// Bubble in bottom right edge
        /// </summary>
        BottomRight = 2,

        /// <summary>
        /// Bubble in bottom left edge
        /// </summary>
        BottomLeft = 3
    }
}

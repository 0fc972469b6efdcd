namespace Torderel.Framework.Windows.Forms
{
    /// <summary>
    /// Image stretch mode.
    /// </summary>
    public enum ImageStretchMode
    {
        /// <summary>
        /// No stretch mode.
        /// </summary>
        None,

        /// <summary>
        /// Horizontal stretch mode.
        /// </summary>
        Horizontal,

        /// <summary>
        /// Vertical stretch mode.
        /// </summary>
        Vertical,

        /// <summary>
        /// Stretch both, horizontal and vertical.
        /// </summary>
        Both
    }
}

namespace Torderel.Framework.Windows.Forms
{
    /// <summary>
    /// specifes strip enum.
    /// </summary>
    public enum ExtendedImageListProperty
    {
        /// <summary>
        /// Gets or sets the image size.
        /// </summary>
        ImageSize,

        /// <summary>
        /// Gets or sets the strip image used for the imagesTypeEditor.
        /// </summary>
        Image,

        /// <summary>
        /// Gets or sets the color that should be treated as the transparent color when drawing the image.
        /// </summary>
        TransparentColor,

        /// <summary>
        /// Gets or sets the strip orientation.
        /// </summary>
        StripOrientation,
    }
}

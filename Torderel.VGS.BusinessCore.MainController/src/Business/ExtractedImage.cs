namespace Torderel.VGS.BusinessCore.MainController.Business
{
    using System.Drawing;

    /// <summary>
    /// Container used when images are extracted.
    /// </summary>
    public class ExtractedImage
    {
        /// <summary>
        /// Gets or sets the extracted image.
        /// </summary>
        public Bitmap Image { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the image is broken.
        /// </summary>
        public bool IsBroken { get; set; }
    }
}

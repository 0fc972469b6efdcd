using System.Drawing;

namespace Torderel.VGS.DataContracts.Data
{
    /// <summary>
    /// Holds an extracted icon or bitmap; IsBroken marks an image that could not be used.
    /// </summary>
    public class ExtractedImage
    {
        public Icon Icon { get; set; }
        public Bitmap Bitmap { get; set; }
        public bool IsBroken { get; set; }
    }
}

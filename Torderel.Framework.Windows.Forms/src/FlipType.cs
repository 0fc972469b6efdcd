using System;

namespace Torderel.Framework.Windows.Forms
{
    /// <summary>
    /// Flip type of an image.
    /// </summary>
    [Flags]
    public enum FlipType
    {
        /// <summary>
        /// Specifies no flip.
        /// </summary>
        None = 0,

        /// <summary>
        /// Specifies horizontal flip.
        /// </summary>
        Horizontal = 1,

        /// <summary>
        /// Specifies vertical flip.
        /// </summary>
        Vertical = 2
    }
}

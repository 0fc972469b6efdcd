namespace Torderel.Framework.Windows.Forms
{
    /// <summary>
    /// Orientation type of wheel.
    /// </summary>
    public enum Orientation
    {
        /// <summary>
        /// Specifies vertical orientation.
        /// </summary>
        Vertical,

        /// <summary>
        /// Specifies a horizontal orientation.
        /// </summary>
        Horizontal,
    }
}

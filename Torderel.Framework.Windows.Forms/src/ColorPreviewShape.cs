namespace Torderel.Framework.Windows.Forms
{
    /// <summary>
    /// Specifies the color preview shape.
    /// </summary>
    public enum ColorPreviewShape
    {
        /// <summary>
        /// Specifies a rectangular shape.
        /// </summary>
        Rectangle,
        /// <summary>
        /// Specifies a Elliptical shape.
        /// </summary>
        Ellipse,
        /// <summary>
        /// Specifies a Rounded Rectangular shape.
        /// </summary>
        RoundedRectangle,
        /// <summary>
        /// Specifies a pentagon shape
        /// </summary>
        Pentagon,
        /// <summary>
        /// Specifies a plus shape
        /// </summary>
        Plus,
        /// <summary>
        /// Specifies a diamond shape
        /// </summary>
        Diamond,
        /// <summary>
        /// Specifies a star4 shape
        /// </summary>
        Star4,
        /// <summary>
        /// Specifies a hour glass shape
        /// </summary>
        HourGlass,
    }
}

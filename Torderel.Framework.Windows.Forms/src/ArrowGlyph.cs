namespace Torderel.Framework.Windows.Forms
{
    ///<summary>
    /// Indicator glyph types.
    ///</summary>
    public enum ArrowGlyph
    {
        /// <summary>
        /// Indicate upward glyph.
        /// </summary>
        Up,

        /// <summary>
        /// Indicate downward glyph.
        /// </summary>
        Down,

        /// <summary>
        /// Indicate left glyph.
        /// </summary>
        Left,

        /// <summary>
        /// Indicate right glyph.
        /// </summary>
        Right,
    }
}

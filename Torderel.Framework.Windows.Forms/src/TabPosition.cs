namespace Torderel.Framework.Windows.Forms
{
    /// <summary>
    /// Tab position.
    /// </summary>
    public enum TabPosition
    {
        /// <summary>
        /// Specifies that the tab is behind the previous one.
        /// </summary>
        Beginning,

        /// <summary>
        /// Specifies taht the tab is in front of the previous one.
        /// </summary>
        End,
    }
}

namespace Torderel.Framework.Windows.Forms
{
    /// <summary>
    /// Specifies the menu item draw state.
    /// </summary>
    public enum DrawState
    {
        /// <summary>
        /// Specifies normal draw state.
        /// </summary>
        Normal,
        /// <summary>
        /// Specifies hot draw state.
        /// </summary>
        Hot,
        /// <summary>
        /// Specifies pressed draw state.
        /// </summary>
        Pressed,
        /// <summary>
        /// Specifies disable draw state.
        /// </summary>
        Disable,
        /// <summary>
        /// Specifies focus draw state.
        /// </summary>
        Focus
    }
}

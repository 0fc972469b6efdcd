namespace Torderel.Framework.Windows.Forms
{
    /// <summary>
    /// CheckItemUI states.
    /// </summary>
    public enum CheckedState
    {
        /// <summary>
        /// Specifies none checkable checked checkbox.
        /// </summary>
        None = 0,

        /// <summary>
        /// Specifies the unchecked and checkable checkbox state.
        /// </summary>
        Unchecked = 1,

        /// <summary>
        /// Specifies checked and checkable checkbox state.
        /// </summary>
        Checked = 2,

        /// <summary>
        /// Specifies indeterminated and checkable checkbox state.
        /// </summary>
        Indeterminate = 3,
    }
}

namespace Torderel.VGS.Core
{
    using System;

    /// <summary>
    /// Defines keys for dialog parameters.
    /// </summary>
    public enum DialogParameterKeys
    {
        /// <summary>
        /// Indicates dialog result when a dialog is opened.
        /// Value: A <see cref="Nullable{Boolean}"/> where true is OK, false is Cancel and null is non existing.
        /// </summary>
        DialogResult,

        /// <summary>
        /// Value: A <see cref="VGSCheckState"/> where <see cref="VGSCheckState.CHECK_UNDEFINED"/> is the default.
        /// </summary>
        CheckState,

        /// <summary>
        /// Value: A <see cref="String"/>.
        /// </summary>
        Name,

        /// <summary>
        /// Value: A <see cref="String"/>.
        /// </summary>
        Version,

        /// <summary>
        /// Value: A <see cref="String"/>.
        /// </summary>
        Comment,

        /// <summary>
        /// Value: A <see cref="Boolean"/>
        /// </summary>
        UpdateFilter,

        /// <summary>
        /// Value: A <see cref="VJ"/>
        /// </summary>
        Vj,

        Bemerkung = Comment,

        InboxComment,

        PCC_BTN_OK,

        PCC_CR_CONFIRM_CHKL_UPDATE_OPTION,

        PCC_CR_CYCLE_IDENTIFIER,

        PCC_LIBRARY_OK_MSG
    }
}

namespace Torderel.Framework.Windows.Forms
{
    /// <summary>
    /// Specifies the tabs style.
    /// </summary>
    public enum TabsStyle
    {
        /// <summary>
        /// Specifies that this tabs style is under initialization.
        /// </summary>
        None,

        /// <summary>
        /// Specifies standard.
        /// </summary>
        Standard,

        /// <summary>
        /// Specifies document.
        /// </summary>
        Document,

        /// <summary>
        /// Specifies flat.
        /// </summary>
        Flat,

        /// <summary>
        /// Specifies high contrast.
        /// </summary>
        HighContrast,

        /// <summary>
        /// Specifies office 2003.
        /// </summary>
        Office2003,

        /// <summary>
        /// Specifies Xp.
        /// </summary>
        XPTheme,

        /// <summary>
        /// Specifies custom images.
        /// </summary>
        CustomImages,

        /// <summary>
        /// Specifies OneNote.
        /// </summary>
        OneNote,

        /// <summary>
        /// Specifies OneNoteLuna.
        /// </summary>
        OneNoteLuna,

        /// <summary>
        /// Specifies OneNoteSystem.
        /// </summary>
        OneNoteSystem,

        /// <summary>
        /// Specifies OneNoteCustom.
        /// </summary>
        OneNoteCustom,
    }
}

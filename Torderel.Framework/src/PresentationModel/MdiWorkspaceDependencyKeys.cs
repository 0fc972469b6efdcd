namespace Torderel.Framework.PresentationModel
{
    /// <summary>
	/// Configuration keys of the MDI workspace.
	/// </summary>
	public static class MdiWorkspaceDependencyKeys
	{
        #region Tabbed mdi sheet configuration settings
        /// <summary>
        /// Enables/disables text trimming for MdiSheet's headers.
        /// Value must be a bool.
        /// </summary>
        public const string MdiSheetTextTrimmingEnabled = "MdiSheetTextTrimmingEnabled";

        /// <summary>
        /// Defines the maximum number of Mdi Sheet header characters to show; otherwise will be trimmed.
        /// Value must be a number.
        /// </summary>
        public const string MdiSheetTextMaxLength = "MdiSheetTextMaxLength";

        /// <summary>
        /// Defines the trimming position for Mdi Sheet headers.
        /// Value must be a string.
        /// </summary>
        public const string MdiSheetTextTrimmingPosition = "MdiSheetTextTrimmingPosition";

        /// <summary>
        /// Defines the trimming pattern for Mdi Sheet headers.
        /// Value must be a string.
        /// </summary>
        public const string MdiSheetTextTrimmingPattern = "MdiSheetTextTrimmingPattern";
        #endregion
    }
}

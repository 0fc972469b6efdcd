#region Using


#endregion // Using

namespace Torderel.Framework.PresentationModel
{
    /// <summary>
	/// Names of the supported MDI styles.
	/// </summary>
	public static class MdiStyles
    {
        /// <summary>
        /// These texts name MDI styles and must match the style names given in configuration.
        /// </summary>
        public const string Classic = "classic";
        public const string Tabbed = "tabbed";
        public const string Office = "office";
    }
}

namespace Torderel.Framework.CommonId
{
    /// <summary>
    /// Common Ids for ProgressView
    /// </summary>
    public static class ProgressView
    {
        /// <summary>
        /// Cancel
        /// </summary>
        public const string Cancel = "ProgressView.Cancel";

        /// <summary>
        /// Progress indicator
        /// </summary>
        public const string Progress = "ProgressView.Progress";
    }
}

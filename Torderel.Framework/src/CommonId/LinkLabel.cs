namespace Torderel.Framework.CommonId
{
    /// <summary>
    /// Common Ids for LinkLabel styles
    /// </summary>
    public static class LinkLabel
    {
        /// <summary>
        /// Default
        /// </summary>
        public const string Default = "LinkLabel.Default";

        /// <summary>
        /// Default disabled
        /// </summary>
        public const string DefaultDisabled = "LinkLabel.DefaultDisabled";

        /// <summary>
        /// Default pressed
        /// </summary>
        public const string DefaultPressed = "LinkLabel.DefaultPressed";

        /// <summary>
        /// New
        /// </summary>
        public const string New = "LinkLabel.New";

        /// <summary>
        /// New disabled
        /// </summary>
        public const string NewDisabled = "LinkLabel.NewDisabled";
    }
}

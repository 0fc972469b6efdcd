namespace Torderel.Framework.CommonId
{
    /// <summary>
    /// Common Ids for the Action Context Levels
    /// </summary>
    public static class ActionContextLevels
	{
        /// <summary>
        /// Action context "Application" level
        /// </summary>
        public const string Application = "Application";

        /// <summary>
        /// Action context "WorkItem" level
        /// </summary>
        public const string WorkItem = "WorkItem";

        /// <summary>
        /// Action context "View" level
        /// </summary>
        public const string View = "View";

        /// <summary>
        /// Action context "Control" level
        /// </summary>
        public const string Control = "Control";
	}
}

namespace Torderel.Framework.CommonId
{
    /// <summary>
    /// Common Ids for MessageList
    /// </summary>
    public static class MessageList
    {
        /// <summary>
        /// SaveAs
        /// </summary>
        public const string SaveAs = "MessageList.SaveAs";

        /// <summary>
        /// Print
        /// </summary>
        public const string Print = "MessageList.Print";

        /// <summary>
        /// Print preview
        /// </summary>
        public const string PrintPreview = "MessageList.PrintPreview";

        /// <summary>
        /// Goto
        /// </summary>
        public const string GoTo = "MessageList.GoTo";

        /// <summary>
        /// Show all messages
        /// </summary>
        public const string AllMessage = "MessageList.AllMessages";

        /// <summary>
        /// Show error messages
        /// </summary>
        public const string ErrorMessage = "MessageList.ErrorMessages";

        /// <summary>
        /// Show error and warning messages
        /// </summary>
        public const string ErrorWarningMessage = "MessageList.ErrorWarningMessages";

        /// <summary>
        /// Hide message
        /// </summary>
        public const string HideMessage = "MessageList.HideMessage";

        /// <summary>
        /// ExpandAllMessage
        /// </summary>
        public const string ExpandAllMessage = "MessageList.ExpandAllMessage";

        /// <summary>
        /// Collapse all members
        /// </summary>
        public const string CollapseAllMessage = "MessageList.CollapseAllMessage";

        /// <summary>
        /// Simple sorting of messages
        /// </summary>
        public const string StructuringCriteriumSimple = "MessageList.StructuringCriteriumSimple";
    }
}

namespace Torderel.Framework.CommonId
{
    /// <summary>
    /// Common Ids for GotoSmartPart
    /// </summary>
    public static class GotoSmartPart
    {
        /// <summary>
        /// Next
        /// </summary>
        public const string Next = "GotoSmartPart.Next";

        /// <summary>
        /// GotoDialog
        /// </summary>
        public const string GotoDialog = "GotoSmartPart.GotoDialog";
    }
}

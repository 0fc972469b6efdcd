namespace Torderel.Framework.CommonId
{
    /// <summary>
    /// Common Ids for SearchSmartPart
    /// </summary>
    public static class SearchSmartPart
    {
        /// <summary>
        /// StartsWith
        /// </summary>
        public const string StartsWith = "StartsWithMenuItem";

        /// <summary>
        /// Contains
        /// </summary>
        public const string Contains = "ContainsMenuItem";
    }
}

namespace Torderel.Framework.CommonId
{
    /// <summary>
    /// Common Ids for Navigator
    /// </summary>
    public static class Navigator
    {
        /// <summary>
        /// First
        /// </summary>
        public const string First = "Navigator.First";

        /// <summary>
        /// Last
        /// </summary>
        public const string Last = "Navigator.Last";

        /// <summary>
        /// Next
        /// </summary>
        public const string Next = "Navigator.Next";

        /// <summary>
        /// Previous
        /// </summary>
        public const string Previous = "Navigator.Previous";
    }
}

namespace Torderel.Framework.CommonId
{
    /// <summary>
    /// Common Ids for Apply/Discard
    /// </summary>
    public static class ApplyDiscard
    {
        /// <summary>
        /// Apply
        /// </summary>
        public const string Apply = "ApplyDiscard.Apply";

        /// <summary>
        /// Discard
        /// </summary>
        public const string Discard = "ApplyDiscard.Discard";
    }
}

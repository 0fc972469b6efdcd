namespace Torderel.Framework.CommonId
{
    /// <summary>
    /// Common Ids for CopyCut
    /// </summary>
    public static class CopyCut
    {
        /// <summary>
        /// Move down
        /// </summary>
        public const string MoveDown = "CopyCut.MoveDown";

        /// <summary>
        /// Move up
        /// </summary>
        public const string MoveUp = "CopyCut.MoveUp";

        /// <summary>
        /// Move bottom
        /// </summary>
        public const string MoveBottom = "CopyCut.MoveBottom";

        /// <summary>
        /// Move top
        /// </summary>
        public const string MoveTop = "CopyCut.MoveTop";
        
        /// <summary>
        /// Remove all horizontal
        /// </summary>
        public const string RemoveAllHorizontal = "CopyCut.RemoveAllHorizontal";

        /// <summary>
        /// Remove all vertical
        /// </summary>
        public const string RemoveAllVertical = "CopyCut.RemoveAllVertical";

        /// <summary>
        /// Remove horizontal
        /// </summary>
        public const string RemoveHorizontal = "CopyCut.RemoveHorizontal";

        /// <summary>
        /// Remove vertical
        /// </summary>
        public const string RemoveVertical = "CopyCut.RemoveVertical";

        /// <summary>
        /// Select all horizontal
        /// </summary>
        public const string SelectAllHorizontal = "CopyCut.SelectAllHorizontal";

        /// <summary>
        /// Select all vertical
        /// </summary>
        public const string SelectAllVertical = "CopyCut.SelectAllVertical";

        /// <summary>
        /// Select horizontal
        /// </summary>
        public const string SelectHorizontal = "CopyCut.SelectHorizontal";

        /// <summary>
        /// Select vertical
        /// </summary>
        public const string SelectVertical = "CopyCut.SelectVertical";
    }
}

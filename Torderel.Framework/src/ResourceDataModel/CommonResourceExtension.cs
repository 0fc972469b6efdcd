namespace Torderel.Framework.ResourceDataModel
{
    /// <summary>CommonResourceExtension</summary>
    public static class CommonResourceExtension
    {
        /// <summary>Additional common resource key for Text</summary>
        public const string Text = "_Text";

        /// <summary>Additional common resource key for Hint</summary>
        public const string Hint = "_Hint";

        /// <summary>Additional common resource key for Image</summary>
        public const string Image = "_Image";

        /// <summary>Additional common resource key for ImageLarge</summary>
        public const string ImageLarge = "_ImageLarge";

        /// <summary>Additional common resource key for Title</summary>
        public const string Title = "_Title";

        /// <summary>Additional common resource key for ImageIcon</summary>
        public const string ImageIcon = "_ImageIcon";

        /// <summary>Additional common resource key for AppIcon</summary>
        public const string AppIcon = "_AppIcon";

        /// <summary>Additional common resource key for AppImage</summary>
        public const string AppImage = "_AppImage";
    }
}

namespace Torderel.Framework.Messages
{
    /// <summary>
    /// List of already known framework display items. 
    /// </summary>
    public static class KnownDisplayItems
    {
        /// <summary>
        /// Image.    
        /// </summary>
        public const string Image = "Image";
        /// <summary>
        /// Text.    
        /// </summary>
        public const string Text = "Text";
        /// <summary>
        /// Help.    
        /// </summary>
        public const string Help = "Help";
        /// <summary>
        /// Identification.    
        /// </summary>
        public const string Identification = "Identification";
        /// <summary>
        /// Message state.    
        /// </summary>
        public const string MessageState = "MessageState";
        /// <summary>
        /// Ordinal number.    
        /// </summary>
        public const string OrdinalNumber = "OrdinalNumber";
    }
}

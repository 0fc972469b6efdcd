namespace Torderel.Framework.Messages
{
    /// <summary>
    /// Extensions for resources [DisplayItem]    
    /// </summary>
    public static class DisplayItemResourceExtensions
    {
        /// <summary>
        /// Caption    
        /// </summary>
        public const string Caption = "_Caption";

        /// <summary>
        /// Format    
        /// </summary>
        public const string Format = "_Format";
    }
}

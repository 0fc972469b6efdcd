namespace Torderel.Framework.Messages
{
    /// <summary>
    /// Extensions for resources [AdditionalPrintItem]    
    /// </summary>
    public static class AdditionalPrintItemResourceExtensions
    {
        /// <summary>
        /// Print    
        /// </summary>
        public const string Print = "_Print";
    }
}

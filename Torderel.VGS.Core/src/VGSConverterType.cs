namespace Torderel.VGS.Core
{
    public static class VGSConverterType
    {
        /// <summary>
        /// Converter selectors are compared as exact strings, and case matters.
        /// </summary>
        public const string Process           = "Process";
        public const string ActivityProcess   = "ActivityProcess";
        public const string TreeEntry         = "TreeEntry";
        public const string ProcessOfActivity = "ProcessOfActivity";
        public const string Order             = "Order";
    }
}

namespace Torderel.VGS.Core
{
    public static class GlobalStrings
    {
        public const string AppName = "Torderel Vorgangssteuerung";

        /// <summary>
        /// The component IDs are fixed strings and must keep their exact spelling.
        /// </summary>
        public const string VGSServerCompID = "K0008015";
        public const string VGSClientCompID = "K0008016";
        public const string ProCheckCompID  = "K0000127";
        public const string ProCheckProCompID = "K0008032";
        public const string LexinformCompID = "D0000086";
        public const string DapCompID       = "K0005000";
        public const string K0008019        = "K0008019";
        public const string K0005200        = "K0005200";

        /// <summary>
        /// Category identifier for data entries, used as the literal "DATA".
        /// </summary>
        public const string DataCategory = "DATA";
    }
}

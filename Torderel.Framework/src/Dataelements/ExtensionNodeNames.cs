namespace Torderel.Framework.Dataelements
{
    /// <summary>
    /// container class for all node names used within the common extension
    /// </summary>
    public static class ExtensionNodeNames
    {
        /// <summary>
        /// name of the datatype inside the datatype node
        /// </summary>
        public const string TechnicalDatatypeName = "umstypname";

        /// <summary>
        /// name of the (byte) length of the datatype inside the datatype node
        /// </summary>
        // ReSharper disable once InconsistentNaming
        public const string TechnicalDatatypeLengthOld = "anzahlbyte";

        /// <summary>
        /// name of the length of the datatype inside the datatype node
        /// </summary>
        public const string TechnicalDatatypeLength = "anzahlstellen";

        /// <summary>
        /// name of the genderated attribute inside the datatype node
        /// </summary>
        // ReSharper disable once InconsistentNaming
        public const string TechnicalDatatypeGenerated = "generiert";
    }
}

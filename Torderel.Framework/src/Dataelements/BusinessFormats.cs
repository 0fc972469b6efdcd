namespace Torderel.Framework.Dataelements
{
    /// <summary>
    /// Enum defining the possible format enum which is currently known.
    /// </summary>
    public enum BusinessFormats
    {
        /// <summary>
        /// alphabetic, e. g. 'AAA-BBB'
        /// </summary>
        [StringEnumValue("A")]
        Alphabetic,

        /// <summary>
        ///  alphanumeric, e. g. 'AZ-155/AAA'
        /// </summary>
        [StringEnumValue("AN")]
        Alphanumeric,

        /// <summary>
        /// character, e. g. 'A-Z'
        /// </summary>
        [StringEnumValue("CHAR")]
        Character,

        /// <summary>
        /// numeric, e. g. '998877'
        /// </summary>
        [StringEnumValue("NUM")]
        Numeric,
    }
}

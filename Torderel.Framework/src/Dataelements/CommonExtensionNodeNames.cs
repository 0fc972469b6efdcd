namespace Torderel.Framework.Dataelements
{
    /// <summary>
    /// Enum containing all the node paths to all mentioned node names in the extension.
    /// </summary>
    public enum CommonExtensionNodeNames
    {
        /// <summary>
        /// path for node with information about gui input format
        /// </summary>
        [StringEnumValue("defaultformat/eingabeformat")]
        GuiInputFormat,

        /// <summary>
        /// path for node with information about gui output format
        /// </summary>
        [StringEnumValue("defaultformat/ausgabeformat")]
        GuiOuputFormat,

        /// <summary>
        /// path for node with information about gui format type
        /// </summary>
        [StringEnumValue("defaultformat/formattyp")]
        GuiFormatType,

        /// <summary>
        /// path for node with information about gui display format string (for programming purpose)
        /// </summary>
        [StringEnumValue("defaultformat/displayformatstring")]
        GuiDisplayFormatString,

        /// <summary>
        /// path for node with information about null text (default formatting)
        /// </summary>
        [StringEnumValue("defaultformat/nulltext")]
        GuiNullText,

        /// <summary>
        /// path for node with information about null text resource key (default formatting)
        /// </summary>
        [StringEnumValue("defaultformat/nulltextRes")]
        GuiNullTextResourceKey,

        /// <summary>
        /// path for node with preferred values
        /// </summary>
        [StringEnumValue("defaultformat/preferredValues")]
        GuiPreferredValues,

        /// <summary>
        /// path for node with information about csharp datatype
        /// </summary>
        [StringEnumValue("standarddatenfeld/datentypprogrammierung/cs/umstypname")]
        CsharpDatatypeName,

        /// <summary>
        /// path for node with information about csharp datatype length
        /// </summary>
        [StringEnumValue("standarddatenfeld/datentypprogrammierung/cs/anzahlstellen")]
        CsharpDatatypeLength,
        
        /// <summary>
        /// path for node with information about sql datatype
        /// </summary>
        [StringEnumValue("standarddatenfeld/datentypspeicherung/sql/umstypname")]
        SqlDatatypeName,

        /// <summary>
        /// path for node with information about sql datatype length
        /// </summary>
        [StringEnumValue("standarddatenfeld/datentypspeicherung/sql/anzahlbyte")]
        SqlDatatypeLength,

        /// <summary>
        /// path for node with information about sql datatype
        /// </summary>
        [StringEnumValue("standarddatenfeld/datentypspeicherung/sqlunicode/umstypname")]
        SqlUnicodeDatatypeName,

        /// <summary>
        /// path for node with information about sql datatype length
        /// </summary>
        [StringEnumValue("standarddatenfeld/datentypspeicherung/sqlunicode/anzahlbyte")]
        SqlUnicodeDatatypeLength,
        
        /// <summary>
        /// path for node with information about two digit year century boundary (default formatting)
        /// </summary>
        [StringEnumValue("defaultformat/jahrhundertgrenze")]
        GuiTwoDigitYearCenturyBoundary,

        /// <summary>
        /// path for node with information about watermark text (default formatting)
        /// </summary>
        [StringEnumValue("defaultformat/watermarktext")]
        GuiWatermarkText,

        /// <summary>
        /// path for node with information about watermark text resource key (default formatting)
        /// </summary>
        [StringEnumValue("defaultformat/watermarktextRes")]
        GuiWatermarkTextResourceKey,

        /// <summary>
        /// path for node with information about the usage of format exchange in grid (default formatting)
        /// </summary>
        [StringEnumValue("defaultformat/performance/konvImGrid")]
        GuiUseConversionsInGrid,

        /// <summary>
        /// path for node with information about default handling of text editing (default formatting)
        /// </summary>
        [StringEnumValue("defaultformat/textInputHandling")]
        TextInputHandling,

        /// <summary>
        /// path for node with information about the default padding style for gui date time (default formatting)
        /// </summary>
        [StringEnumValue("defaultformat/defaultsOfDateTime/day")]
        DefaultDayOfDateTime,

        // ReSharper disable InconsistentNaming
        /// <summary>
        /// Path for node with information about the visible decimal separator in the gui.
        /// </summary>
        [StringEnumValue("defaultformat/visibleDecimalSeparator")]
        GuiVisibleDecimalSeparator = 20,

        /// <summary>
        /// Path for node with information about the decimal shifting.
        /// </summary>
        [StringEnumValue("defaultformat/decimalSeparatorShifting")]
        DecimalSeparatorShifting,
    }
}

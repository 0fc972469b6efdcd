namespace Torderel.Framework.Dataelements
{
    /// <summary>
    /// Slash-separated node paths, relative to the extension node, for the default formatting
    /// settings of a data element. Each value here is repeated as the string of the matching
    /// CommonExtensionNodeNames member, so a path changed in one place must be changed in the other
    /// too, or lookups by constant and by enum will reach different nodes. The datatype name and
    /// length paths exist only in the enum. Here they are built from ExtensionNodeBasePaths plus
    /// ExtensionNodeNames, e.g. "standarddatenfeld/datentypspeicherung/sql/" + "umstypname". Member
    /// order here does not follow the enum, so match entries by path, not by position.
    /// </summary>
    public static class CommonExtensionNodePaths
    {
        /// <summary>
        /// path for node with information about gui input format
        /// </summary>
        public const string GuiInputFormat = "defaultformat/eingabeformat";

        /// <summary>
        /// path for node with information about gui output format
        /// </summary>
        public const string GuiOutputFormat = "defaultformat/ausgabeformat";

        /// <summary>
        /// path for node with information about gui format type
        /// </summary>
        public const string GuiFormatType = "defaultformat/formattyp";

        /// <summary>
        /// path for node with information about gui display format string (for programming purpose)
        /// </summary>
        public const string GuiDisplayFormatString = "defaultformat/displayformatstring";

        /// <summary>
        /// path for node with information about null text (default formatting)
        /// </summary>
        public const string GuiNullText = "defaultformat/nulltext";

        /// <summary>
        /// path for node with information about null text resource key (default formatting)
        /// </summary>
        public const string GuiNullTextResourceKey = "defaultformat/nulltextRes";

        /// <summary>
        /// path for node with preferred values
        /// </summary>
        public const string GuiPreferredValues = "defaultformat/preferredValues";

        /// <summary>
        /// path for node with information about two digit year century boundary (default formatting)
        /// </summary>
        public const string GuiTwoDigitYearCenturyBoundary = "defaultformat/jahrhundertgrenze";

        /// <summary>
        /// path for node with information about watermark text (default formatting)
        /// </summary>
        public const string GuiWatermarkText = "defaultformat/watermarktext";

        /// <summary>
        /// path for node with information about watermark text resource key (default formatting)
        /// </summary>
        public const string GuiWatermarkTextResourceKey = "defaultformat/watermarktextRes";

        /// <summary>
        /// path for node with information about the usage of format exchange in grid (default formatting)
        /// </summary>
        public const string GuiUseConversionsInGrid = "defaultformat/performance/konvImGrid";

        /// <summary>
        /// path for node with information about default handling of text editing (default formatting)
        /// </summary>
        public const string TextInputHandling = "defaultformat/textInputHandling";

        /// <summary>
        /// path for node with information about the default padding style for gui date time (default formatting)
        /// </summary>
        public const string DefaultDayOfDateTime = "defaultformat/defaultsOfDateTime/day";

        /// <summary>
        /// Path for node with information about the usage of a dedicated decimal separator shifting controller.
        /// </summary>
        public const string DecimalSeparatorShifting = "defaultformat/decimalSeparatorShifting";

        // ReSharper disable InconsistentNaming
        /// <summary>
        /// Path for node with information about the visible decimal separator in the gui.
        /// </summary>
        public const string GuiVisibleDecimalSeparator = "defaultformat/visibleDecimalSeparator";
    }
}

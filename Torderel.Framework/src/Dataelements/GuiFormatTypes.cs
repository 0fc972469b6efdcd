namespace Torderel.Framework.Dataelements
{
    /// <summary>
    /// enum being used for defining the format type of dataelement gui extension (gui.extension)
    /// </summary>
    public enum GuiFormatTypes
    {
        /// <summary>
        /// gui format type for "CommonNumeric"
        /// </summary>
        [StringEnumValue("CommonNumeric")]
        CommonNumeric = 0,

        /// <summary>
        /// gui format type for "CommonDecimal"
        /// </summary>
        [StringEnumValue("CommonDecimal")]
        CommonDecimal = 1,

        /// <summary>
        /// gui format type for "TorderelBankCode"
        /// </summary>
        [StringEnumValue("TorderelBankCode")]
        TorderelBankCode = 2,

        /// <summary>
        /// gui format type for "TorderelPOBox"
        /// </summary>
        [StringEnumValue("TorderelPOBox")]
        TorderelPOBox = 3,

        /// <summary>
        /// gui format type for "TorderelAccount"
        /// </summary>
        [StringEnumValue("TorderelAccount")]
        TorderelAccount = 4,

        /// <summary>
        /// gui format type for "TorderelCounterAccount"
        /// </summary>
        [StringEnumValue("TorderelCounterAccount")]
        TorderelCounterAccount = 5,

        /// <summary>
        /// gui format type for "CommonDate"
        /// </summary>
        [StringEnumValue("CommonDate")]
        CommonDate = 10,

        /// <summary>
        /// gui format type for "CommonTime"
        /// </summary>
        [StringEnumValue("CommonTime")]
        CommonTime = 11,

        /// <summary>
        /// gui format type for "TorderelDurationTime"
        /// </summary>
        [StringEnumValue("TorderelDurationTime")]
        TorderelDurationTime = 12,

        /// <summary>
        /// gui format type for "TorderelIndustryTime"
        /// </summary>
        [StringEnumValue("TorderelIndustryTime")]
        TorderelIndustryTime = 13,

        /// <summary>
        /// gui format type for "TorderelUtilizationTime"
        /// </summary>
        [StringEnumValue("TorderelUtilizationTime")]
        TorderelUtilizationTime = 14,

        /// <summary>
        /// gui format type for "TorderelCalendarWeek"
        /// </summary>
        [StringEnumValue("TorderelCalendarWeek")]
        TorderelCalendarWeek = 15,

        /// <summary>
        /// gui format type for "AlphaNumeric"
        /// </summary>
        [StringEnumValue("AlphaNumeric")]
        AlphaNumeric = 20,

        /// <summary>
        /// gui format type for "TorderelEmail"
        /// </summary>
        [StringEnumValue("TorderelEmail")]
        TorderelEmail = 21,

        /// <summary>
        /// gui format type for "DateAllowingZero"
        /// </summary>
        [StringEnumValue("DateAllowingZero")]
        // ReSharper disable once InconsistentNaming
        DateAllowingZero = 22,

        /// <summary>
        /// Gui format type for <see cref="TorderelBusinessYear" />.
        /// </summary>
        [StringEnumValue("TorderelBusinessYear")]
        TorderelBusinessYear = 23,

        /// <summary>
        /// Gui format type for IBAN.
        /// </summary>
        [StringEnumValue("IBAN")]
        Iban = 24,
    }
}

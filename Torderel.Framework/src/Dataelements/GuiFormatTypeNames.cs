namespace Torderel.Framework.Dataelements
{
    /// <summary>
    /// list of gui default format constants
    /// </summary>
    public static class GuiFormatTypeNames
    {
        /// <summary>
        /// gui format type for "AlphaNumeric"
        /// </summary>
        public const string AlphaNumeric = "AlphaNumeric";

        /// <summary>
        /// gui format type for "CommonNumeric"
        /// </summary>
        public const string CommonNumeric = "CommonNumeric";

        /// <summary>
        /// gui format type for "CommonDecimal"
        /// </summary>
        public const string CommonDecimal = "CommonDecimal";

        /// <summary>
        /// gui format type for "DateAllowingZero"
        /// </summary>
        // ReSharper disable once InconsistentNaming
        public const string DateAllowingZero = "DateAllowingZero";

        /// <summary>
        /// gui format type for "TorderelBankCode"
        /// </summary>
        public const string TorderelBankCode = "TorderelBankCode";

        /// <summary>
        /// gui format type for "TorderelEmail"
        /// </summary>
        public const string TorderelEmail = "TorderelEmail";

        /// <summary>
        /// gui format type for "TorderelPOBox"
        /// </summary>
        public const string TorderelPOBox = "TorderelPOBox";

        /// <summary>
        /// gui format type for "TorderelAccount"
        /// </summary>
        public const string TorderelAccount = "TorderelAccount";

        /// <summary>
        /// gui format type for "TorderelCounterAccount"
        /// </summary>
        public const string TorderelCounterAccount = "TorderelCounterAccount";

        /// <summary>
        /// gui format type for "CommonDate"
        /// </summary>
        public const string CommonDate = "CommonDate";

        /// <summary>
        /// gui format type for "CommonTime"
        /// </summary>
        public const string CommonTime = "CommonTime";

        /// <summary>
        /// gui format type for "TorderelDurationTime"
        /// </summary>
        public const string TorderelDurationTime = "TorderelDurationTime";

        /// <summary>
        /// gui format type for "TorderelIndustryTime"
        /// </summary>
        public const string TorderelIndustryTime = "TorderelIndustryTime";

        /// <summary>
        /// gui format type for "TorderelUtilizationTime"
        /// </summary>
        public const string TorderelUtilizationTime = "TorderelUtilizationTime";

        /// <summary>
        /// gui format type for "TorderelCalendarWeek"
        /// </summary>
        public const string TorderelCalendarWeek = "TorderelCalendarWeek";

        /// <summary>
        /// gui format type for <see cref="TorderelBusinessYear"/>.
        /// </summary>
        public const string TorderelBusinessYear = "TorderelBusinessYear";

        /// <summary>
        /// gui format type for iBAN.
        /// </summary>
        public const string Iban = "IBAN";
    }
}

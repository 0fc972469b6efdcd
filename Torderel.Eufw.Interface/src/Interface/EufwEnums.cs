namespace Torderel.Eufw.Interface
{
    /// <summary>
    /// Implements Service Enums.
    /// </summary>
    public static class EufwEnums
    {
        #region Enum DialogEnums

        /// <summary>
        /// Implements Dialog Enums.
        /// </summary>
        public static class DialogEnums
        {
            /// <summary>
            /// Implements the Prefix Enums.
            /// </summary>
            public enum PrefixMode
            {
                /// <summary>
                /// Without
                /// </summary>
                Without,

                /// <summary>
                /// Left
                /// </summary>
                Left,

                /// <summary>
                /// Right
                /// </summary>
                Right,

                /// <summary>
                /// Sor H
                /// </summary>
                SOrH,
            }
        }

        #endregion

        #region Enum ISOCodes

        /// <summary>
        /// Implements the Selection Parameters.
        /// </summary>
        public static class ISOCodes
        {
            /// <summary>
            /// Defines all currencies to be displayed.
            /// </summary>
            public const string AllActiveCurrencies = "";

            /// <summary>
            /// Defines all foreign currencies to be displayed.
            /// </summary>
            public const string AllActiveForeignCurrencies = "FW";

            /// <summary>
            /// Defines all euro and EU currencies to be displayed.
            /// </summary>
            public const string AllActiveEUCurrencies = "EU";

            /// <summary>
            /// Only EWE currencies
            /// </summary>
            public const string AllEUCurrencies = "EWU";
        }

        #endregion

        #region Properties

        /// <summary>
        /// Implements the MaskValues.
        /// </summary>
        public enum Mask
        {
            /// <summary>
            /// Default
            /// </summary>
            CurrencyConverter = 100,

            /// <summary>
            /// Max
            /// </summary>
            CurrencyCalculator = 101,

            /// <summary>
            /// CurrencyCalculatorWithoutExchangeServer
            /// </summary>
            CurrencyCalculatorWithoutExchangeServer = 501,

            /// <summary>
            /// CurrencyConverterWithoutExchangeServer
            /// </summary>
            CurrencyConverterWithoutExchangeServer = 500,

            /// <summary>
            /// CalculatorWithoutExchServer:  also buttons
            /// </summary>
            CurrencyCalculatorWithoutExchangeServerButtons = 601,

            /// <summary>
            /// ConverterWithoutExchServer: also buttons
            /// </summary>
            CurrencyConverterWithoutExchangeServerButtons = 600,
        }

        /// <summary>
        /// Implements the Quotation used.
        /// </summary>
        public enum Quotation
        {
            /// <summary>
            /// No Quotation selected
            /// </summary>
            Unknown = 85,

            /// <summary>
            /// indirect
            /// </summary>
            IndirectQuotation = 77,

            /// <summary>
            /// direct
            /// </summary>
            DirectQuotation = 80,
        }

        /// <summary>
        /// Implements the Rounding Mode Trader, Ceiling and Floor.
        /// </summary>
        public enum RoundingMode
        {
            /// <summary>
            /// Trader Rounding.
            /// </summary>
            TraderRounding = 1,

            /// <summary>
            /// Floor.
            /// </summary>
            Floor = 2,

            /// <summary>
            /// Ceiling.
            /// </summary>
            Ceiling = 3,
        }

        #endregion
    }
}

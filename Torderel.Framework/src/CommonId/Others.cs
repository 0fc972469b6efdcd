namespace Torderel.Framework.CommonId
{
    /// <summary>
    /// Common Ids for Others
    /// </summary>
    public static class Others
    {
        /// <summary>
        /// Calculator
        /// </summary>
        public const string Calculator = "Others.Calculator";

        /// <summary>
        /// Foreign currencies - Exchange rates
        /// </summary>
        public const string ForeignCurrencies = "Others.ForeignCurrencies";

        /// <summary>
        /// Display the foreign currencies calculator
        /// </summary>
        public const string ForeignCurrenciesCurrenciesCalculator = "Others.ForeignCurrenciesCurrenciesCalculator";

        /// <summary>
        /// Display the foreign currencies table
        /// </summary>
        public const string ForeignCurrenciesCurrenciesTable = "Others.ForeignCurrenciesCurrenciesTable";

        /// <summary>
        /// Display the exchange rate table
        /// </summary>
        public const string ForeignCurrenciesExchangeRateTable = "Others.ForeignCurrenciesExchangeRateTable";

        /// <summary>
        /// Display the foreign currencies settings
        /// </summary>
        public const string ForeignCurrenciesSettings = "Others.ForeignCurrenciesSettings";

        /// <summary>
        /// Group [Sonstiges]
        /// </summary>
        public const string Group = "Others.Group";

        /// <summary>
        /// Logfiles
        /// </summary>
        public const string Logfiles = "Others.Logfiles";

        /// <summary>
        /// Log
        /// </summary>
        public const string Protocols = "Others.Protocols";

        /// <summary>
        /// Report properties
        /// </summary>
        public const string ReportProperties = "Others.ReportProperties";

        /// <summary>
        /// Settings
        /// </summary>
        public const string Settings = "Others.Settings";

        /// <summary>
        /// VPN
        /// </summary>
        public const string RemoteSupport = "Others.RemoteSupport";

        /// <summary>
        /// Search
        /// </summary>
        public const string Search = "FI_Suche";

    }
}

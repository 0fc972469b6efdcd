namespace Torderel.Eufw.Interface
{
    /// <summary>
    /// Implements the Constants the EufwService
    /// </summary>
    public static class EufwConstants
    {

        /// <summary>
        /// Eventnames
        /// </summary>
        public static class Events
        {
            /// <summary>
            /// Returns the Value of the Calculator
            /// </summary>
            public const string GetCurrencyCalcReturn = "Torderel.Eufw.Events.GetCurrencyCalcReturn";
            /// <summary>
            /// Event on selected item change
            /// </summary>
            public const string CurrencyComboBoxSelectedItemChanged = "Torderel.Eufw.Events.CurrencyComboBoxSelectedItemChanged";
        }

        /// <summary>
        /// PropertyChangedConstants
        /// </summary>
        public static class PropertyChangedConstants
        {
            /// <summary>
            /// EExchange-server-parameters change to basic currencies
            /// </summary>
            public const string InBaseCurrency = "Torderel.Eufw.Internal.InBaseCurrency";
            /// <summary>
            /// Exchange-server-parameters currency
            /// </summary>
            public const string ForeignCurrency = "Torderel.Eufw.Internal.ForeignCurrency";
            /// <summary>
            /// Exchange-Rate-Value change
            /// </summary>
            public const string ExchangeRateValue = "Torderel.Eufw.Internal.ExchangeRate.Value";
            /// <summary>
            /// Exchange-Rate-Date change
            /// </summary>
            public const string ExchangeRateDate = "Torderel.Eufw.Internal.ExchangeRate.Date";
            /// <summary>
            /// Exchange-Rate-IsEWU change
            /// </summary>
            public const string ExchangeRateIsEWU = "Torderel.Eufw.Internal.ExchangeRate.IsEWU";
        }

        /// <summary>
        /// SmartPart Ids.
        /// </summary>
        public static class SmartPart
        {
            /// <summary>
            /// The main CurrencyComboBox Smartpart
            /// </summary>
            public const string ICurrencyComboBoxSmartPart = "Torderel.Eufw.SmartPart.CurrencyComboBox";
        }

        /// <summary>
        /// WorkItem Ids.
        /// </summary>
        public static class WorkItems
        {
            /// <summary>
            /// The Main CurrencyCalcWorkItem Workitem
            /// </summary>
            public const string CurrencyCalculator = "Torderel.Eufw.Workflow.CurrencyCalcWorkItem";

            /// <summary>
            /// The Main CurrencyList Workitem
            /// </summary>
            public const string CurrencyList = "Torderel.Eufw.Workflow.CurrencyWorkItem";

            /// <summary>
            /// The Main ExchangeTable Workitem
            /// </summary>
            public const string ExchangeTable = "Torderel.Eufw.Workflow.ExchangeWorkItem";

            /// <summary>
            /// The Main Setup Workitem
            /// </summary>
            public const string Setup = "Torderel.Eufw.Workflow.SetupWorkItem";

            /// <summary>
            /// The selection of the foreign currency and exchange rate.
            /// </summary>
            public const string SelectForeignCurrency = "Torderel.Eufw.Workflow.SelectForeignCurrency";

            /// <summary>
            /// The Main CurrencyComboBox Workitem
            /// </summary>
            public const string CurrencyComboBox = "Torderel.Eufw.Workflow.CurrencyComboBoxWorkItem";
        }
    }
}

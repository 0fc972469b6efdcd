namespace Torderel.Eufw.InternalShares
{
    /// <summary>
    /// Global states.
    /// </summary>
    internal static class States
    {
        /// <summary>
        /// State <code>CurrencyComboBoxCurrencyList</code>
        /// </summary>
        public const string ComboBoxCurrencyList
            = "Torderel.Eufw.Presentation.CurrencyList";

        /// <summary>
        /// State <code>ComboBoxSelectedItemGet</code>
        /// </summary>
        public const string ComboBoxSelectedItemGet
            = "Torderel.Eufw.Presentation.ComboBoxSelectedItemGet";

        /// <summary>
        /// State <code>ComboBoxSelectedItemSet</code>
        /// </summary>
        public const string ComboBoxSelectedItemSet
            = "Torderel.Eufw.Presentation.ComboBoxSelectedItemSet";

        /// <summary>
        /// State <code>SelectCurrencyBaseCurrency</code>
        /// </summary>
        public const string SelectCurrencyBaseCurrency
            = "Torderel.Eufw.Presentation.SelectCurrencyBaseCurrency";

        /// <summary>
        /// State <code>SelectCurrencyForeignCurrency</code>
        /// </summary>
        public const string SelectCurrencyForeignCurrency
            = "Torderel.Eufw.Presentation.SelectCurrencyForeignCurrency";

        /// <summary>
        /// State <code>CurrencyParams</code>
        /// </summary>
        public const string SelectCurrencyParams
            = "Torderel.Eufw.Presentation.SelectCurrencyParams";

        /// <summary>
        /// State <code>SupressExchangeRateEvent</code>
        /// </summary>
        public const string SupressExchangeRateEvent
            = "Torderel.Eufw.Presentation.SupressExchangeRateEvent";

        /// <summary>
        /// State <code>COniverts value from combobox without input control completion</code>
        /// </summary>
        public const string SelectCurrencyDoNotValidate
            = "Torderel.Eufw.Presentation.SelectCurrencyAutomaticValidate";


        /// <summary>
        /// State <code>CurrencyListCurrencyInfos</code>
        /// </summary>
        public const string CurrencyListCurrencyInfos
            = "Torderel.Eufw.Presentation.CurrencyListCurrencyInfos";
    }
}

namespace Torderel.Eufw.InternalShares
{
    /// <summary>
    /// All internally used tags are stored in this class
    /// </summary>
    static class States
    {
        #region EUFW States

        /// <summary>
        /// Tag that stores the <see cref="Torderel.Eufw.Interface.DataTypes.LSCurrencyList"/> of <see cref="Torderel.Eufw.Interface.DataTypes.CurrencyInfo"/>
        /// which shall be shown in the combobox for SelectForeignCurrency
        /// </summary>
        public const string ComboBoxCurrencyList = "Torderel.Eufw.Presentation.CurrencyList";

        /// <summary>
        /// Tag that stores the index of the selected item in <see cref="Torderel.Eufw.Interface.DataTypes.LSCurrencyList"/>
        /// of <see cref="Torderel.Eufw.Interface.DataTypes.CurrencyInfo"/> shown in the combobox for SelectForeignCurrency
        /// </summary>
        public const string ComboBoxSelectedItemGet = "Torderel.Eufw.Presentation.ComboBoxSelectedItemGet";

        /// <summary>
        /// Tag that stores the index of the selected item in <see cref="Torderel.Eufw.Interface.DataTypes.LSCurrencyList"/>
        /// of <see cref="Torderel.Eufw.Interface.DataTypes.CurrencyInfo"/> shown in the combobox for SelectForeignCurrency
        /// </summary>
        public const string ComboBoxSelectedItemSet = "Torderel.Eufw.Presentation.ComboBoxSelectedItemSet";

        /// <summary>
        /// Tag that stores the provided or selected base currency ISO code in SelectForeignCurrency
        /// </summary>
        public const string SelectCurrencyBaseCurrency = "Torderel.Eufw.Presentation.SelectCurrencyBaseCurrency";

        /// <summary>
        /// Tag that stores the provided or selected foreign currency ISO code in SelectForeignCurrency
        /// </summary>
        public const string SelectCurrencyForeignCurrency = "Torderel.Eufw.Presentation.SelectCurrencyForeignCurrency";

        /// <summary>
        /// Tag that stores the current param structure for SelectCurrencyParams
        /// </summary>
        public const string SelectCurrencyParams = "Torderel.Eufw.Presentation.SelectCurrencyParams";

        /// <summary>
        /// Tag for internal EUFW purposes only. This tag disables the Exchange Rate Event
        /// in SelectCurrencyParams
        /// </summary>
        public const string SupressExchangeRateEvent = "Torderel.Eufw.Presentation.SupressExchangeRateEvent";

        /// <summary>
        /// Tag that stores if SelectCurrency should be automatically validated
        /// </summary>
        public const string SelectCurrencyDoNotValidate = "Torderel.Eufw.Presentation.SelectCurrencyAutomaticValidate";

        /// <summary>
        /// All currencies which should be shown in the currency list
        /// </summary>
        public const string CurrencyListCurrencyInfos = "Torderel.Eufw.Presentation.CurrencyListCurrencyInfos";

        #endregion
    }
}

namespace Torderel.Eufw.InternalShares
{
    /// <summary>
    /// Static events class.
    /// </summary>
    internal static class Events
    {
        /// <summary>
        /// Event <code>SelectCurrencyTableLablePressed</code>
        /// </summary>
        public const string SelectCurrencyTableLablePressed
            = "Torderel.Eufw.Presentation.SelectCurrencyTableLablePressed";

        /// <summary>
        /// Event <code>CmbControllerToCmbViewSelectedItem</code>
        /// </summary>
        public const string CmbControllerToCmbViewSelectedItem
            = "Torderel.Eufw.Presentation.CmbControllerToCmbViewSelectedItem";

        /// <summary>
        /// Event <code>SelectCurrencyClicked</code>
        /// </summary>
        public const string SelectCurrencyClicked
            = "Torderel.Eufw.Presentation.SelectCurrencyClicked";

        /// <summary>
        /// Event <code>ExchangeRateValueChanged</code>
        /// </summary>
        public const string ExchangeRateValueChanged
            = "Torderel.Eufw.Presentation.ExchangeRateValueChanged";

        /// <summary>
        /// Event <code>CurrencyComboBoxFocus</code>
        /// </summary>
        public const string CurrencyComboBoxFocus
            = "Torderel.Eufw.Events.CurrencyComboBoxFocus";

        /// <summary>
        /// Event <code>CurrencyComboBoxKeyDown</code>
        /// </summary>
        public const string CurrencyComboKeyDown 
            = "Torderel.Eufw.Events.CurrencyComboKeyDown";

        /// <summary>
        /// Event <code>CurrencyComboBoxSelectedItemChanged</code>
        /// </summary>
        public const string CurrencyComboSelectedItemChanged 
            = "Torderel.Eufw.Events.CurrecnyComboSelected";
    }
}

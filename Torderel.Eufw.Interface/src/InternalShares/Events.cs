namespace Torderel.Eufw.InternalShares
{
    /// <summary>
    /// All internally used events are stored in this class
    /// </summary>
    static class Events
    {
        #region SelectForeignCurrency SmartPart
        /// <summary>
        /// Event, if the label which contains the function key in the system control is pressed
        /// </summary>
        public const string SelectCurrencyTableLablePressed = "Torderel.Eufw.Presentation.SelectCurrencyTableLablePressed";


        /// <summary>
        /// Event, if something in the combobox is chosen and sent to the controller
        /// </summary>
        public const string CmbControllerToCmbViewSelectedItem = "Torderel.Eufw.Presentation.CmbControllerToCmbViewSelectedItem";

        /// <summary>
        /// Event, if the user clicks on the select button in the system control
        /// </summary>
        public const string SelectCurrencyClicked = "Torderel.Eufw.Presentation.SelectCurrencyClicked";

        /// <summary>
        /// Event, if one of the numeric values (ExternalExchange or InternalExchange)
        /// is changed..
        /// </summary>
        public const string ExchangeRateValueChanged = "Torderel.Eufw.Presentation.ExchangeRateValueChanged";

        #endregion

        #region Currency Combo Box
        /// <summary>
        /// Event topic that asks the currency combobox to take focus.
        /// </summary>
        public const string CurrencyComboBoxFocus = "Torderel.Eufw.Events.CurrencyComboBoxFocus";

        /// <summary>
        /// Event topic that carries key presses from the currency combobox.
        /// </summary>
        public const string CurrencyComboKeyDown = "Torderel.Eufw.Events.CurrencyComboKeyDown";

        /// <summary>
        /// Publishers and subscribers match on this string value rather than the constant name, so
        /// the value must stay exactly as it is on both sides.
        /// </summary>
        public const string CurrencyComboSelectedItemChanged = "Torderel.Eufw.Events.CurrecnyComboSelected";
        #endregion
  }
}

namespace Torderel.Eufw.InternalShares
{
    static class Events
    {
        /// <summary>Der Controller auf das Ereignis des Events verwenden, um die Werte für die Währungsliste zu ändern oder um weitere Workspace- und Command Controls zu initialisieren</summary>
        public const string SelectCurrencyTableLablePressed = "Torderel.Eufw.Presentation.SelectCurrencyTableLablePressed";

        /// <summary>
        /// Keys are matched by exact string, so changing a value breaks every subscriber using the
        /// old text.
        /// </summary>
        public const string CmbControllerToCmbViewSelectedItem = "Torderel.Eufw.Presentation.CmbControllerToCmbViewSelectedItem";


        /// <summary>
        /// Raised when a currency is chosen in the select-currency view.
        /// </summary>
        public const string SelectCurrencyClicked = "Torderel.Eufw.Presentation.SelectCurrencyClicked";

        public const string ExchangeRateValueChanged = "Torderel.Eufw.Presentation.ExchangeRateValueChanged";

        /// <summary>get called when currency combo box gets focus</summary>
        public const string CurrencyComboBoxFocus = "Torderel.Eufw.Events.CurrencyComboBoxFocus";

        /// <summary>called when keydown event occurs</summary>
        public const string CurrencyComboKeyDown = "Torderel.Eufw.Events.CurrencyComboKeyDown";

        /// <summary>called when a different element has been selected</summary>
        public const string CurrencyComboSelectedItemChanged = "Torderel.Eufw.Events.CurrecnyComboSelected";
    }
}

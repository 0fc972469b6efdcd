namespace Torderel.Eufw.InternalShares
{
    /// <summary>
    /// SmartPart identifiers
    /// </summary>
    static class SmartParts
    {
        /// <summary>
        /// SmartPart to select a foreign currency
        /// </summary>
        public const string SelectCurrenySmartPart = "Torderel.Eufw.Presentation.SelectForeignCurrencySmartPart";

        /// <summary>
        /// SmartPart for the currency combobox
        /// </summary>
        public const string CurrencyComboBox = "Torderel.Eufw.Events.CurrencyComboBox";
    }
}

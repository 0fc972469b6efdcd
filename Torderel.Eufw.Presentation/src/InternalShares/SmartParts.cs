namespace Torderel.Eufw.InternalShares
{
    /// <summary>
    /// Static class of workspace names being used by SelectCurrencyControl.
    /// </summary>
    internal static class SmartParts
    {
        /// <summary>
        /// Smart part <code>SelectCurrency</code>
        /// </summary>
        public const string SelectCurrenySmartPart
            = "Torderel.Eufw.Presentation.SelectForeignCurrencySmartPart";

        /// <summary>
        /// Smart part <code>DropDownComboBox</code>
        /// </summary>
        public const string CurrencyComboBox 
            = "Torderel.Eufw.Events.CurrencyComboBox";
    }
}

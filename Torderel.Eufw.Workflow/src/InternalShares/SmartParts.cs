namespace Torderel.Eufw.InternalShares
{
    static class SmartParts
    {
        /// <summary>Währungsbeträge in Abrechnungswährung umrechnen</summary>
        public const string SelectCurrenySmartPart = "Torderel.Eufw.Presentation.SelectForeignCurrencySmartPart";
        /// <summary>
        /// This value sits under the Events namespace prefix, unlike the other smart part key.
        /// </summary>
        public const string CurrencyComboBox = "Torderel.Eufw.Events.CurrencyComboBox";

    }
}

namespace Torderel.Eufw.InternalShares
{
    /// <summary>
    /// Workspace Identifier
    /// </summary>
    static class Workspaces
    {
        /// <summary>
        /// Workspace identifier for placing the currency combobox in the select-currency view.
        /// </summary>
        public const string SelectCurrencyUseComboBox = "Torderel.Eufw.Presentation.SelectCurrencyUseComboBox";
    }
}

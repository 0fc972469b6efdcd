namespace Torderel.Eufw.InternalShares
{
    /// <summary>
    /// Static class of workspace names being used by SelectCurrencyControl.
    /// </summary>
    internal static class Workspaces
    {
        /// <summary>
        /// Workspace <code>SelectCurrencyUseComboBox</code>
        /// </summary>
        public const string SelectCurrencyUseComboBox
            = "Torderel.Eufw.Presentation.SelectCurrencyUseComboBox";
    }
}

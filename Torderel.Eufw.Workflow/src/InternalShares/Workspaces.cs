namespace Torderel.Eufw.InternalShares
{
    static class Workspaces
    {
        /// <summary>
        /// Names the workspace in which the currency combo box is shown.
        /// </summary>
        public const string SelectCurrencyUseComboBox = "Torderel.Eufw.Presentation.SelectCurrencyUseComboBox";
    }
}

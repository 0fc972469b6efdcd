namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.Factories
{
    #region Using Directives

    using ExternalHighLevel.BusinessObjects;
    using Interfaces;

    #endregion

    /// <summary>
    ///     Hersteller für Checker ungültiger Zeichen.
    /// </summary>
    internal class InvalidCharCheckerFactory
    {
        #region Methodes

        /// <summary>
        ///     Erhalten Sie einen Checker für ungültige Zeichen.
        /// </summary>
        /// <returns>Ein Checker für ungültige Zeichen.</returns>
        public static IInvalidCharChecker GetChecker()
        {
            // A new checker is returned on every call.
            return new InvalidPathCharChecker();
        }

        #endregion Methodes
    }
}

namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.Factories
{
    #region Using Directives

    using ExternalHighLevel.Providers;
    using Interfaces;

    #endregion

    /// <summary>
    ///     Ein Ace Provider Hersteller. Besteht nur für unser Produkt,
    ///     damit wir es nicht in all unseren LowLevel-Wrappern offen legen müssen.
    /// </summary>
    internal class AceProviderFactory
    {
        #region Fields

        /// <summary>
        /// The provider is created on first use and shared by all later calls.
        /// </summary>
        private static IAceProvider _provider;

        #endregion Fields

        #region Methodes

        /// <summary>
        ///     Erhalten Sie einen Anbieter.
        /// </summary>
        /// <returns>Der Anbieter.</returns>
        public static IAceProvider GetProvider()
        {
            // There is no locking, so concurrent first calls can each create a provider.
            if (_provider == null)
            {
                _provider = new AceProvider();
            }

            return _provider;
        }

        #endregion Methodes
    }
}

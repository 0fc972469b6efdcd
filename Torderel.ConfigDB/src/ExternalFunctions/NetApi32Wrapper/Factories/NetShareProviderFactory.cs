namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.Factories
{
    #region Using Directives

    using ExternalHighLevel.Providers;
    using Interfaces;

    #endregion

    /// <summary>
    ///     NetShareProvider - Hersteller
    /// </summary>
    internal class NetShareProviderFactory
    {
        #region Methodes

        /// <summary>
        ///     Einen NetShare-Anbieter erhalten.
        /// </summary>
        /// <returns>Der Anbieter.</returns>
        public static INetShareProvider GetProvider()
        {
            // Each call returns a new provider; no instance is cached.
            return new NetShareProvider();
        }

        #endregion Methodes
    }
}

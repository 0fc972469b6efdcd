namespace Torderel.Sdd.Data.ClientInterfaces
{
    /// <summary>
    /// FeataureToggles mit Default
    /// </summary>
    public static class FeatureToggleDefaults
    {
        /// <summary>
        /// Default für den Request
        /// </summary>
        public static CommunicationProtocol CommunicationProtocol = CommunicationProtocol.CustomRemoting;
    }
}

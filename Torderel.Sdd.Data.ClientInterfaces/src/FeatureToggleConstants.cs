namespace Torderel.Sdd.Data.ClientInterfaces
{
    /// <summary>
    /// FeatureToggles mit der zugehorigen Registry-Konstanten
    /// </summary>
    public static class FeatureToggleConstants
    {
        /// <summary>
        /// Protokoll für den Request
        /// </summary>
        public static string CommunicationProtocolKey = @"CommunicationProtocol";
        /// <summary>
        /// BinaryRemoting als Protokoll
        /// </summary>
        public static string CommunicationProtocolValueCustomRemoting = @"CustomRemoting";
        /// <summary>
        /// Wcf als Protokoll
        /// </summary>
        public static string CommunicationProtocolValueFrameworkHosting = @"FrameworkHosting";

        /// <summary>
        /// Pfad zum Choose-Consumer
        /// </summary>
        public static string CommunicationProtocolUserRegPath = @"Software\DATEVeG\Components\K0005003\Versions\1.0\Settings\Dataserver";
        /// <summary>
        /// Pfad zum Dataserver
        /// </summary>
        public static string CommunicationProtocolMachineRegPath = @"Software\DATEVeG\Components\K0005003\Versions\1.0\AdditionalInfos\Dataserver";
    }
}

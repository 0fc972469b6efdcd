namespace Torderel.Sdd.Data.ClientInterfaces
{
    /// <summary>
    /// Willl be used to define the protocol based on the transport layer
    /// </summary>
    public enum CommunicationProtocol
    {
        /// <summary>
        /// Default-Wert
        /// </summary>
        None,

        /// <summary>
        /// BinaryRemoting 
        /// </summary>
        CustomRemoting,

        /// <summary>
        /// Wcf
        /// </summary>
        FrameworkHosting
    }
}

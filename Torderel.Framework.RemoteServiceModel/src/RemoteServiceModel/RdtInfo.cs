namespace Torderel.Framework.RemoteServiceModel
{
    /// <summary>
    /// Information about the RDT computer server configuration.
    /// </summary>
    public class RdtInfo
    {
        /// <summary>
        /// Gets or sets the name of the current rdt computer.
        /// </summary>
        /// <value>The name of the current rdt computer.</value>
        public string CurrentRdtComputerName { get; set; }

        /// <summary>
        /// Gets or sets the numeric value of the current rdt server.
        /// </summary>
        /// <value>The current rdt server number.</value>
        public int CurrentRdtServerNumber { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the current rdt computer is remote.
        /// </summary>
        /// <value><c>true</c> if the current rdt computer is remote; otherwise, <c>false</c>.</value>
        public bool IsRdtComputerRemote { get; set; }

        /// <summary>
        /// Gets or sets the origin of the rdt computer setting.
        /// </summary>
        /// <value>The rdt computer origin.</value>
        public RdtComputerOrigin RdtComputerOrigin { get; set; }
    }
}

namespace Torderel.Framework.Licensing
{
    /// <summary>
    /// Provides information about the used SWM.
    /// Licensing API v1.2
    /// 
    /// </summary>
    public class SwmInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SwmInfo"/> class.
        /// </summary>
        protected SwmInfo()
        {
        }

        /// <summary>
        /// Gets the SwmId.
        /// </summary>
        /// <value>Id of a software manager.</value>
        public uint SwmId { get; protected set; }

        /// <summary>
        /// Gets value indicating whether it is a TORDEREL Software Manager.
        /// </summary>
        /// <value><c>true</c> if it is an internal TORDEREL SWM, <c>false</c> otherwise.</value>
        public bool IsInternalTorderelSwm { get; protected set; }
    }
}

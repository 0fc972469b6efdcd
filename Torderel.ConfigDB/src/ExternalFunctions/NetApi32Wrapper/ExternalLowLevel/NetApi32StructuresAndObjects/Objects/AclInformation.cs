namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.ExternalLowLevel.NetApi32StructuresAndObjects.Objects
{
    #region Using Directives

    using Interfaces;

    #endregion

    /// <summary>
    ///     Ein Acl-Informationscontainer.
    /// </summary>
    internal class AclInformation : IAclInformation
    {
        #region Constructors and Destructors

        /// <summary>
        ///     Initialisiert eine neue Instanz der <see cref="AclInformation" /> Klasse.
        /// </summary>
        /// <param name="aceCount">Anzahl der Posteinträge in der ACL.</param>
        /// <param name="aclBytesInUse">Anzahl der Bytes, die im ACL verwendet werden.</param>
        /// <param name="aclBytesFree">Anzahl der Bytes, die in der ACL verfügbar sind.</param>
        public AclInformation(uint aceCount, uint aclBytesInUse, uint aclBytesFree)
        {
            // The values are taken unchanged from the caller.
            this.AceCount = aceCount;
            this.AclBytesInUse = aclBytesInUse;
            this.AclBytesFree = aclBytesFree;
        }

        #endregion Constructors and Destructors

        #region Interface Implementations

        #region IAclInformation

        /// <summary>
        ///     Die Anzahl der Posteinträge.
        /// </summary>
        public uint AceCount { get; private set; }

        /// <summary>
        ///     Die von der ACL verwendeten Bytes.
        /// </summary>
        public uint AclBytesInUse { get; private set; }

        /// <summary>
        ///     Die freien Bytes.
        /// </summary>
        public uint AclBytesFree { get; private set; }

        #endregion

        #endregion Interface Implementations
    }
}

namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.Factories
{
    #region Using Directives

    using ExternalLowLevel.NetApi32StructuresAndObjects.Objects;
    using Interfaces;

    #endregion

    /// <summary>
    ///     Hersteller für Acl-Informationen.
    /// </summary>
    internal class AclInformationFactory
    {
        #region Methodes

        /// <summary>
        ///     Erstelle eine Acl-Informationsinstanz <see cref="AclInformation" />
        /// </summary>
        /// <param name="aceCount">Anzahl der Posteinträge in der ACL.</param>
        /// <param name="aclBytesInUse">Anzahl der Bytes, die im ACL verwendet werden.</param>
        /// <param name="aclBytesFree">Anzahl der Bytes, die in der ACL verfügbar sind.</param>
        /// <returns>Die Acl-Informationsinstanz.</returns>
        public static IAclInformation GetAclInformation(uint aceCount, uint aclBytesInUse, uint aclBytesFree)
        {
            // The values are stored as given, without any check between them.
            return new AclInformation(aceCount, aclBytesInUse, aclBytesFree);
        }

        #endregion Methodes
    }
}

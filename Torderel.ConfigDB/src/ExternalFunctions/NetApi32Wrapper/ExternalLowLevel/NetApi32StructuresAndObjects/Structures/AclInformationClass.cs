namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.ExternalLowLevel.NetApi32StructuresAndObjects.Structures
{
    /// <summary>
    /// Describes the information returned by the GetAclInfo function.
    /// </summary>
    internal enum AclInformationClass
    {
        /// <summary>
        /// Numbering starts at 1 to match the native information class values, and
        /// AclSizeInformation is implicitly 2.
        /// </summary>
        AclRevisionInformation = 1,
        AclSizeInformation
    }
}

using Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.ExternalLowLevel.NetApi32StructuresAndObjects.Structures;

namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.Interfaces
{
    internal interface IAceProvider
    {
        /// <summary>
        /// The SID is given as raw bytes, so the caller must pass a complete binary SID.
        /// </summary>
        IAce GetAllowedAce(
            AccessMask accessMask,
            byte[] sidBytes);

        IAce GetDeniedAce(
            AccessMask accessMask,
            byte[] sidBytes);
    }
}

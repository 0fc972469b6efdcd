using System;

namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.ExternalLowLevel.NetApi32StructuresAndObjects.Structures
{
    internal struct AclSizeInformation
    {
        /// <summary>
        /// Filled by a native call; the three fields must stay uint and stay in this order.
        /// </summary>
        public UInt32 AceCount;
        public UInt32 AclBytesInUse;
        public UInt32 AclBytesFree;
    }
}

using System;

namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.Interfaces
{
    internal interface IAclInformation
    {
        UInt32 AceCount { get; }
        UInt32 AclBytesInUse { get; }
        UInt32 AclBytesFree { get; }
    }
}

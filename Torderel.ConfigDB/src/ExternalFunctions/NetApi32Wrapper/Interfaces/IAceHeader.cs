using System;

namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.Interfaces
{
    internal interface IAceHeader
    {
        Byte AceType { get; }
        Byte AceFlags { get; }
        // including ace header
        Int16 AceSize { get; }
    }
}

using System.Security.AccessControl;
using Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.ExternalLowLevel.NetApi32StructuresAndObjects.Structures;

namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.Interfaces
{
    public interface IAce: IFriendlyDescription
    {
        string Sid { get; }
        AccessMask AccessMask { get; }
        AceType AceType { get; }
    }
}

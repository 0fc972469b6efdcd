using Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.ExternalLowLevel.NetApi32StructuresAndObjects.Structures;

namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.Interfaces
{
    internal interface INetShare
    {
        string Sharename { get; }
        string Path { get; }
        ShareType Type { get; }
        IAceContainer AccessControlList { get; }
        /// <summary>
        /// The only member that changes state; Normalize implementations can use it to rewrite the
        /// path.
        /// </summary>
        void SetPath(string path);
    }
}

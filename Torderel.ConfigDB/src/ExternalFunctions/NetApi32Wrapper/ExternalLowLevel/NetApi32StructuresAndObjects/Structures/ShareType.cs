namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.ExternalLowLevel.NetApi32StructuresAndObjects.Structures
{
    /// <summary>
    /// http://msdn.microsoft.com/en-us/library/cc264623(v=PROT.10).aspx
    /// </summary>
    internal enum ShareType : uint
    {
        /// <summary>Disk drive.</summary>
        Disktree        = 0x00000000,
        /// <summary>Print queue.</summary>
        Printq          = 0x00000001,
        /// <summary>Communication device.</summary>
        Device          = 0x00000002,
        /// <summary>share is an inter-process communication (IPC) resource that supports admin sharing (<see msdn="cc266025">section 2.2.2.4</see>). </summary>
        Ipc             = 0x00000003,
        /// <summary>
        /// The high bit is combined with a base type, so compare only the low bits against the
        /// other members.
        /// </summary>
        Special         = 0x80000000,
    }
}

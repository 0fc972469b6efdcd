using System;
using System.Runtime.InteropServices;

namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.ExternalLowLevel.NetApi32StructuresAndObjects.Structures
{
    /// <summary>
    /// Field order and types must match the native level-502 share record, since marshalling relies
    /// on this sequence.
    /// </summary>
    internal struct ShareInfo502
    {
        [MarshalAs(UnmanagedType.LPWStr)]
        public string Netname;
        public UInt32 Type;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string Remark;
        public Int32 Permissions;
        public Int32 MaxUses;
        public Int32 CurrentUses;
        [MarshalAs(UnmanagedType.LPWStr)]
        public string Path;
        /// <summary>
        /// Kept as a raw pointer so the marshaller does not attempt to convert it to a string.
        /// </summary>
        public IntPtr Passwd;
        public Int32 Reserved;
        /// <summary>
        /// Pointer into native memory; it is valid only as long as the buffer that the native call
        /// returned.
        /// </summary>
        public IntPtr SecurityDescriptor;
    }
}

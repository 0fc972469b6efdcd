using System.Runtime.InteropServices;

namespace Torderel.Framework.Diagnostics.Exceptions
{
    /// <summary>
    /// Pack=1 removes all padding, so the struct is exactly 24 bytes: 8 + 2 + 2 + 2 + 2 + 8. Field
    /// order and sizes must match the native table layout byte for byte.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1, CharSet=CharSet.Auto)]
    internal struct NativeGdiObjectTableEntry
    {
        public ulong pKernelAddress;
        /// <summary>
        /// Only 16 bits wide, so this value holds a process id truncated to its lower 16 bits.
        /// </summary>
        public ushort wProcessId;
        public ushort wCount;
        public ushort wUpper;
        public ushort wType;
        public ulong pUserAddress;
    }
}

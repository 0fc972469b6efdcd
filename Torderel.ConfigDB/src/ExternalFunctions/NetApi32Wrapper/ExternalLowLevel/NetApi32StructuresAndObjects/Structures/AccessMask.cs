using System;

namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.ExternalLowLevel.NetApi32StructuresAndObjects.Structures
{
    [Flags]
    public enum AccessMask : uint
    {
        /// <summary>
        /// These masks are whole combined rights values, not single bits, so testing one flag with
        /// HasFlag on another member can give misleading results.
        /// </summary>
        FullControl = 2032127,
        Change = 1245631,
        ReadOnly = 1179817,
        /// <summary>
        /// Unknown sits one above ReadOnly and shares most of its bits, so a bitwise test against
        /// ReadOnly also matches it.
        /// </summary>
        Unknown = 1179818
    }
}

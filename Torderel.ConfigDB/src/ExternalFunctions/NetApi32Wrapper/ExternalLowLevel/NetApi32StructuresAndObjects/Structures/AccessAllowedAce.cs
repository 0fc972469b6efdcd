using System;

namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.ExternalLowLevel.NetApi32StructuresAndObjects.Structures
{
    internal struct AccessAllowedAce
    {
        /// <summary>
        /// Field order must match the native layout, because the struct is read straight from
        /// unmanaged ACE memory.
        /// </summary>
        public AceHeader Header;
        public Int32     Mask;
        /// <summary>
        /// SidStart marks where the SID bytes begin; the SID runs on past this field for the length
        /// given in the header's AceSize.
        /// </summary>
        public Int32     SidStart;
    }
}

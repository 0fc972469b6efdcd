using System;

namespace Torderel.ConfigDB.ExternalFunctions.NetApi32Wrapper.ExternalLowLevel.NetApi32StructuresAndObjects.Structures
{
    internal struct AceHeader
    {
        /// <summary>
        /// Layout must stay byte, byte, short to match the native ACE header of four bytes.
        /// </summary>
        public Byte AceType;
        public Byte AceFlags;
        public Int16 AceSize;
    }
}

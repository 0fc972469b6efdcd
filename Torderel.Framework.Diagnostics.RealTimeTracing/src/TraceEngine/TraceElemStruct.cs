using System;
using System.Runtime.InteropServices;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.TraceEngine
{
    /// <summary>
    /// One 48-byte trace record as it lies in the ring buffer and in a trace file. The four int
    /// values share their 16 bytes with the Guid, value2 and value3 with the 64-bit value23.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = SIZEOF)]
    public struct TraceElemStruct
    {
        internal const int SIZEOF = 48;

        [FieldOffset(0)]
        public int position;

        [FieldOffset(4)]
        public short numTextElems;

        [FieldOffset(6)]
        public ushort userId;

        [FieldOffset(8)]
        public long tickCount;

        [FieldOffset(16)]
        public uint operation;

        [FieldOffset(20)]
        public uint state;

        [FieldOffset(24)]
        public int beginPosition;

        [FieldOffset(28)]
        public int objectId;

        [FieldOffset(32)]
        public int value0;

        [FieldOffset(36)]
        public int value1;

        [FieldOffset(40)]
        public int value2;

        [FieldOffset(44)]
        public int value3;

        [FieldOffset(40)]
        public long value23;

        [FieldOffset(32)]
        public Guid guid;

        /// <summary>
        /// Up to four values go to value0..value3; a valid parent id takes value3 and sets
        /// Val3IsParent.
        /// </summary>
        public TraceElemStruct(uint operation, int objectId, int parentId, int[] values)
            : this()
        {
            this.operation = operation;
            this.objectId = objectId;
            int count = values == null ? 0 : Math.Min(values.Length, 4);
            if (count > 0) value0 = values[0];
            if (count > 1) value1 = values[1];
            if (count > 2) value2 = values[2];
            if (count > 3) value3 = values[3];
            if (parentId != 0)
            {
                value3 = parentId;
                state |= (uint)TraceState.Val3IsParent;
            }
        }

        /// <summary>
        /// Text records follow the element only when numTextElems is positive.
        /// </summary>
        public bool HasText
        {
            get { return numTextElems > 0; }
        }

        /// <summary>
        /// A gap marks ring space lost to overflow; its operation is 0 (OPCode.InternalCodes.Gap).
        /// </summary>
        public bool IsGap
        {
            get { return operation == 0; }
        }
    }
}

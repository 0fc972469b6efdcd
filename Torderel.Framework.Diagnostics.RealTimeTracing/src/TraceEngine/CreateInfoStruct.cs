using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.TraceEngine
{
    /// <summary>
    /// Fixed 256-byte header at offset 0 of the shared block. MmrbStruct starts userCount at 256,
    /// so the field offsets plus the 168-byte filler from 88 must add up to exactly SIZEOF.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    internal partial struct CreateInfoStruct
    {
        internal const int SIZEOF = 256;
        internal const int SIZEOF_TEXT = 200;

        [FieldOffset(0)]
        Guid whoAmI;

        [FieldOffset(16)]
        int mappedSize;

        [FieldOffset(20)]
        int processId;

        [FieldOffset(24)]
        int maxTraceElems;

        [FieldOffset(28)]
        int maxNumTextElemsPerTraceItem;

        [FieldOffset(32)]
        long tickFrequency;

        [FieldOffset(40)]
        long tickCount;

        [FieldOffset(48)]
        long timeInDateTimeTicks;

        [FieldOffset(56)]
        MmrbTextStruct mmrbText;

        [FieldOffset(88)]
        unsafe fixed byte filler[SIZEOF_FILLER];

        internal Guid WhoAmI { get { return whoAmI; } }
        internal int MappedSize { get { return mappedSize; } }
        internal int ProcessId { get { return processId; } }
        internal int MaxTraceElems
        {
            get { return maxTraceElems; }
        }

        internal int MaxNumTextElemsPerTraceItem
        {
            get { return maxNumTextElemsPerTraceItem; }
        }

        internal long TickFrequency
        {
            get { return tickFrequency; }
        }

        internal long ReferenceTickCount
        {
            get { return tickCount; }
        }

        internal long ReferenceDateTimeTicks
        {
            get { return timeInDateTimeTicks; }
        }

        internal DateTime ReferenceDateTime
        {
            get { return new DateTime(timeInDateTimeTicks, DateTimeKind.Local); }
        }

        internal String Text()
        {
            return mmrbText.Value();
        }

        /// <summary>
        /// Both clocks are read back to back, so the Stopwatch tick (Item1) and the UTC DateTime
        /// ticks (Item2) mark nearly the same instant.
        /// </summary>
        internal static Tuple<long, long> GetCurrentTimePair()
        {
            return new Tuple<long, long>(
                Stopwatch.GetTimestamp(),
                DateTime.UtcNow.Ticks);
        }

        private const int SIZEOF_FILLER = 168;
    }
}

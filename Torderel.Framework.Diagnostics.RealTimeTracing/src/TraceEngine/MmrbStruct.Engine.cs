using System;
using System.Diagnostics;
using System.Globalization;
using System.Threading;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.TraceEngine
{
    /// <summary>
    /// Set-up of the shared header.
    /// </summary>
    internal partial struct CreateInfoStruct
    {
        internal static unsafe void Initialize(CreateInfoStruct* pThis, int mappedSize, int maxTraceElems, int maxNumTextElemsPerTraceItem, string text)
        {
            var now = GetCurrentTimePair();
            pThis->whoAmI = CurrentVersion.Version;
            pThis->mappedSize = mappedSize;
            pThis->processId = Process.GetCurrentProcess().Id;
            pThis->maxTraceElems = maxTraceElems;
            pThis->maxNumTextElemsPerTraceItem = maxNumTextElemsPerTraceItem;
            pThis->tickFrequency = Stopwatch.Frequency;
            pThis->tickCount = now.Item1;
            pThis->timeInDateTimeTicks = now.Item2;
            MmrbTextStruct.Set(&pThis->mmrbText, text, SIZEOF_TEXT);
        }
    }

    /// <summary>
    /// The ring buffer: a record and its text slots are reserved together by one atomic add on
    /// tracePosition; traceMaster[slot] holds the position written there once the record is
    /// complete, so readers can tell finished records from ones in progress or overwritten.
    /// </summary>
    internal partial struct MmrbStruct
    {
        internal static unsafe void Initialize(MmrbStruct* pThis)
        {
            CreateInfoStruct.Initialize(&pThis->createInfo, SIZEOF, MAX_TRACE_ELEMS, MAX_NUM_TEXT_ELEMS_PER_TRACE_ITEM,
                string.Format(CultureInfo.InvariantCulture, "{0} {1}", CurrentVersion.Name, System.Environment.MachineName));
            for (int i = 0; i < MAX_TRACE_ELEMS; i++)
                pThis->traceMaster[i] = -1;
            // position 0 stays reserved for gaps
            Thread.VolatileWrite(ref pThis->tracePosition, 1);
        }

        internal static unsafe bool IsInvalid(MmrbStruct* pThis)
        {
            return pThis == null
                || pThis->createInfo.WhoAmI != CurrentVersion.Version
                || pThis->createInfo.MappedSize != SIZEOF;
        }

        internal static unsafe ulong GetFlags(MmrbStruct* pThis, int index)
        {
            return (ulong)Interlocked.Read(ref *(long*)&pThis->domainFlags[index]);
        }

        internal static unsafe void SetFlags(MmrbStruct* pThis, int index, ulong flags)
        {
            Interlocked.Exchange(ref *(long*)&pThis->domainFlags[index], (long)flags);
        }

        internal static unsafe bool IsDomainDisabled(MmrbStruct* pThis, int domain)
        {
            if (domain < 1 || domain >= 63)
                return false;
            return (GetFlags(pThis, 63) & (1ul << domain)) != 0;
        }

        internal static unsafe int GetNextUserId(MmrbStruct* pThis)
        {
            return Interlocked.Increment(ref pThis->userCount);
        }

        static int SlotOf(int position)
        {
            return (int)((uint)position % MAX_TRACE_ELEMS);
        }

        internal static unsafe TraceElemStruct* SlotPtr(MmrbStruct* pThis, int slot)
        {
            return (TraceElemStruct*)(pThis->traceData + slot * TraceElemStruct.SIZEOF);
        }

        internal static unsafe int GetMaster(MmrbStruct* pThis, int slot)
        {
            return Thread.VolatileRead(ref pThis->traceMaster[slot]);
        }

        /// <summary>
        /// Writes the record and its text; sets position, text count and tick count of
        /// <paramref name="traceElem"/> and returns the position.
        /// </summary>
        internal static unsafe int WriteTraceElem(MmrbStruct* pThis, ref TraceElemStruct traceElem, string text)
        {
            if (pThis == null)
                return -1;

            int numText = GetNumberOfTextElements(text);
            int slots = numText + 1;
            int position;
            int slot;
            while (true)
            {
                position = Interlocked.Add(ref pThis->tracePosition, slots) - slots;
                slot = SlotOf(position);
                if (slot + slots <= MAX_TRACE_ELEMS)
                    break;
                // a record never wraps: the slots left before the ring's end become gaps
                // (TextOverflowAction.InsertGap) and the reservation is repeated
                for (int i = slot; i < MAX_TRACE_ELEMS; i++)
                {
                    Thread.VolatileWrite(ref pThis->traceMaster[i], -1);
                    TraceElemStruct gap = Gap;
                    gap.position = position + (i - slot);
                    *SlotPtr(pThis, i) = gap;
                    Thread.MemoryBarrier();
                    Thread.VolatileWrite(ref pThis->traceMaster[i], gap.position);
                }
            }

            for (int i = 0; i < slots; i++)
                Thread.VolatileWrite(ref pThis->traceMaster[slot + i], -1);

            traceElem.position = position;
            traceElem.numTextElems = (short)numText;
            traceElem.tickCount = Stopwatch.GetTimestamp();

            TraceElemStruct* dest = SlotPtr(pThis, slot);
            *dest = traceElem;
            if (numText > 0)
                MmrbTextStruct.Set((MmrbTextStruct*)(dest + 1), text, numText * TraceElemStruct.SIZEOF);

            // the record is valid only once its master entry names its position
            Thread.MemoryBarrier();
            Thread.VolatileWrite(ref pThis->traceMaster[slot], position);

            Interlocked.Increment(ref pThis->traceCount);
            if ((traceElem.state & (uint)TraceState.Error) != 0)
                Interlocked.Increment(ref pThis->errorCount);

            return position;
        }

        /// <summary>
        /// Copies the complete record at <paramref name="position"/> with its text into a new
        /// buffer; null when the record is not (yet or any longer) there.
        /// </summary>
        internal static unsafe byte[] ReadTraceElem(MmrbStruct* pThis, int position)
        {
            int slot = SlotOf(position);
            if (GetMaster(pThis, slot) != position)
                return null;

            TraceElemStruct* src = SlotPtr(pThis, slot);
            int numText = src->numTextElems;
            if (numText < 0 || numText > MAX_NUM_TEXT_ELEMS_PER_TRACE_ITEM || slot + 1 + numText > MAX_TRACE_ELEMS)
                numText = 0;

            var buffer = new byte[(numText + 1) * TraceElemStruct.SIZEOF];
            fixed (byte* dest = buffer)
            {
                Buffer.MemoryCopy(src, dest, buffer.Length, buffer.Length);
                ((TraceElemStruct*)dest)->numTextElems = (short)numText;
            }

            // a writer may have reused the slot while copying
            Thread.MemoryBarrier();
            if (GetMaster(pThis, slot) != position)
                return null;
            return buffer;
        }

        internal static unsafe void CountLostWrite(MmrbStruct* pThis)
        {
            Interlocked.Increment(ref pThis->lostWriteCount);
        }

        internal static int ReaderSafetyDistance
        {
            get { return READER_WRITER_SAFETY_DISTANCE; }
        }
    }
}

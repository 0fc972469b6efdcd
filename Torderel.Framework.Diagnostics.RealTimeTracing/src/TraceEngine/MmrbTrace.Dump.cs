using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.TraceEngine
{
    public static partial class MmrbTrace
    {
        /// <summary>
        /// Copies the records of the ring buffer, oldest first, into <paramref name="file"/> in the
        /// trace file format (each record followed by its text slots), optionally headed by a
        /// CreateSharedMemory record describing the buffer. With a <paramref name="continue"/>
        /// predicate it keeps following new records, sleeping between rounds, until the predicate
        /// returns false. Returns the number of records written.
        /// </summary>
        internal static unsafe int DumpToStream(Stream file, Predicate<ITraceElement> filter, Predicate @continue, int millisecondsToSleep, bool withSystemInfo)
        {
            if (file == null)
                throw new ArgumentNullException("file");
            if (nsm == null)
                return 0;

            int written = 0;
            if (withSystemInfo)
            {
                byte[] info = GetSystemInfoRecord();
                if (info != null)
                {
                    file.Write(info, 0, info.Length);
                    written++;
                }
            }

            int window = MmrbStruct.MAX_TRACE_ELEMS - MmrbStruct.ReaderSafetyDistance;
            int next = -1;
            while (true)
            {
                MmrbStruct* pmmrb = PtrMmrbStruct;
                if (pmmrb == null)
                    break;

                int end = pmmrb->TracePosition;
                if (next < 0 || end - next > window)
                {
                    // start at (or fell behind to) the oldest record still safe to read
                    if (next >= 0)
                        MmrbStruct.CountLostWrite(pmmrb);
                    next = Math.Max(1, end - window);
                }

                while (next < end)
                {
                    byte[] buffer = MmrbStruct.ReadTraceElem(pmmrb, next);
                    if (buffer == null)
                    {
                        // a text slot, a record still being written or one already overwritten
                        next++;
                        continue;
                    }

                    next += buffer.Length / TraceElemStruct.SIZEOF;
                    var element = new TraceElement(buffer, buffer.Length / TraceElemStruct.SIZEOF - 1);
                    if (element.IsGap)
                        continue;
                    if (filter == null || filter(element))
                    {
                        file.Write(buffer, 0, buffer.Length);
                        written++;
                    }
                }

                if (@continue == null || !@continue())
                    break;
                file.Flush();
                Thread.Sleep(millisecondsToSleep);
            }

            file.Flush();
            return written;
        }

        /// <summary>
        /// The CreateSharedMemory record that heads a dump: Value0 is the mapped size, Value1 the
        /// ring size, Value2Value3 the reference date time ticks and the text the version and
        /// reference data that SystemInfoElement reads.
        /// </summary>
        static unsafe byte[] GetSystemInfoRecord()
        {
            MmrbStruct* pmmrb = PtrMmrbStruct;
            if (pmmrb == null)
                return null;
            CreateInfoStruct info = pmmrb->CreateInfo;
            string text = string.Format(CultureInfo.InvariantCulture, Torderel.Framework.Diagnostics.RealTimeTracing.Properties.Resources.VersionAndSystemInfoFormat,
                info.WhoAmI, info.ReferenceTickCount, info.TickFrequency,
                new DateTime(info.ReferenceDateTimeTicks, DateTimeKind.Utc).ToLocalTime().ToString("o", CultureInfo.InvariantCulture),
                info.ProcessId, info.MaxTraceElems, info.MappedSize, CurrentVersion.Name);
            int numText = MmrbStruct.GetNumberOfTextElements(text);
            var buffer = new byte[(numText + 1) * TraceElemStruct.SIZEOF];
            fixed (byte* p = buffer)
            {
                var elem = (TraceElemStruct*)p;
                elem->operation = (uint)OPCode.InternalCodes.CreateSharedMemory;
                elem->state = (uint)TraceState.Done;
                elem->numTextElems = (short)numText;
                elem->tickCount = info.ReferenceTickCount;
                elem->value0 = info.MappedSize;
                elem->value1 = info.MaxTraceElems;
                elem->value23 = info.ReferenceDateTimeTicks;
                if (numText > 0)
                    MmrbTextStruct.Set((MmrbTextStruct*)(elem + 1), text, numText * TraceElemStruct.SIZEOF);
            }
            return buffer;
        }
    }
}

using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.TraceEngine
{
    /// <summary>
    /// Represents a timestamp within a process.
    /// </summary>
    public struct Timestamp
    {
        readonly long val;

        private struct Constants
        {
            internal readonly long Postscale;

            internal readonly long Prescale;

            internal readonly long ScaledFrequency;

            /// <summary>
            /// Splits the 10^7 TimeSpan ticks per second into divisor * Prescale * Postscale. Each
            /// loop step moves one factor of 10 from divisor to a scale, so the product stays 10^7.
            /// Stopping once frequency / divisor is at least 100 keeps the rounded ScaledFrequency
            /// within about 0.5% of the exact ratio.
            /// </summary>
            internal Constants(long frequencyInTicksPerSecond)
            {
                long divisor = 10000000;

                Postscale = 1;
                Prescale = 1;

                // At 10,000,000 Hz the loop runs twice, giving divisor 100000, Prescale 100 and
                // ScaledFrequency 100, so TimeSpanTicks equals the raw value. At 3,000,000 Hz it
                // ends with Prescale 1000 and ScaledFrequency 300.
                while (divisor > 1 && frequencyInTicksPerSecond < 100 * divisor)
                {
                    divisor /= 10;
                    // Capping Prescale at 10000 keeps val * PreScale in range up to about 9.2e14.
                    // Below 100000 Hz the remaining factors go to Postscale, which is applied
                    // after the division, so results come in steps of Postscale ticks.
                    if (Prescale < 10000)
                    {
                        Prescale *= 10;
                    }
                    else
                    {
                        Postscale *= 10;
                    } // if
                } // end while

                ScaledFrequency = (frequencyInTicksPerSecond + divisor / 2) / divisor;
            }
        }

        /// <summary>
        /// Conversion always uses this process's Stopwatch.Frequency, fixed when the type is
        /// initialized.
        /// </summary>
        static Constants @const = new Constants(Stopwatch.Frequency);

        static long PreScale
        {
            get { return @const.Prescale; }
        }

        static long PostScale
        {
            get { return @const.Postscale; }
        }

        /// <summary>
        /// The rescaled frequency in which timestamps are generated.
        /// </summary>
        static long ScaledFrequency
        {
            get { return @const.ScaledFrequency; }
        }

        /// <summary>
        /// The value of the timestamp. This value can be interpreted according to <see cref="ScaledFrequency" />.
        /// </summary>
        public long Value { get { return val; } }

        /// <summary>
        /// The number of ticks in the TimeSpan representation of this Timestamp.
        /// </summary>
        public long TimeSpanTicks
        {
            // Multiplying before dividing keeps the remainder that val / ScaledFrequency alone
            // would drop. The product wraps once val exceeds long.MaxValue / PreScale.
            get { return val * PreScale / ScaledFrequency * PostScale; }
        }

        /// <summary>
        /// A TimeSpan representation of this Timestamp.
        /// </summary>
        public System.TimeSpan TimeSpan
        {
            get { return new System.TimeSpan(TimeSpanTicks); }
        }

        /// <summary>
        /// The number of microseconds in this Timestamp.
        /// </summary>
        public long Microseconds
        {
            // Adding 5 rounds to the nearest microsecond for non-negative ticks: 14 gives 1, 15
            // gives 2.
            get { return (TimeSpanTicks + 5) / 10; }
        }

        /// <summary>
        /// Determines whether the specified <see cref="object" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="T:Timestamp" /> to compare with this instance.</param>
        /// <returns>
        /// <c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            return obj is Timestamp && Equals((Timestamp)obj);
        }

        /// <summary>
        /// Determines whether the specified <see cref="Timestamp" />, is equal to this instance.
        /// </summary>
        /// <param name="other">The other <see cref="Timestamp" />.</param>
        /// <returns><c>true</c> if the specified <see cref="Timestamp" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(Timestamp other)
        {
            return val == other.val;
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode()
        {
            return val.GetHashCode();
        }

        /// <summary>
        /// Implements the operator ==.
        /// </summary>
        /// <param name="self">This instance.</param>
        /// <param name="other">The <see cref="Timestamp" /> to compare with.</param>
        /// <returns>If <paramref name="self" /> and <paramref name="other" /> are <em>equals</em>,
        /// the result of the operation is true; otherwise, false.
        /// </returns>
        public static bool operator ==(Timestamp self, Timestamp other)
        {
            return self.Equals(other);
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        /// <param name="self">This instance.</param>
        /// <param name="other">The <see cref="Timestamp" /> to compare with.</param>
        /// <returns>If <paramref name="self" /> and <paramref name="other" /> are not <em>equal</em>,
        /// the result of the operation is true; otherwise, false.</returns>
        public static bool operator !=(Timestamp self, Timestamp other)
        {
            return !self.Equals(other);
        }

        /// <summary>
        /// Returns the current timestamp.
        /// </summary>
        /// <returns>
        /// The current <see cref="Timestamp" />.
        /// </returns>
        public static Timestamp Now()
        {
            // Stores the raw Stopwatch tick; scaling to TimeSpan units happens only when
            // TimeSpanTicks is read.
            return new Timestamp(Stopwatch.GetTimestamp());
        }

        /// <summary>
        /// Initializes a <see cref="Timestamp" /> object with the specified value.
        /// </summary>
        /// <param name="timestamp">The value used to initialized this instance.</param>
        public Timestamp(long timestamp)
        {
            this.val = timestamp;
        }
    }

    /// <summary>
    /// Struct that links to the shared memory resource of tracing.
    /// 
    /// Memory layout
    /// 
    /// 0	createInfo	CreateInfoStruct
    /// 256	userCount	INT32
    /// 264	traceCount	INT32
    /// 268	lostWriteCount	INT32
    /// 272	errorCount	INT32
    /// 276	tracePosition	INT32
    /// 280	domainFlags (64x8)	UINT64
    /// 792	traceMaster	INT32 array
    /// 131864	traceData	byte array
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    internal partial struct MmrbStruct
    {
        private static readonly TraceElemStruct Gap;

        internal const int MAX_TRACE_ELEMS = 32768;
        internal const int MAX_NUM_TEXT_ELEMS_PER_TRACE_ITEM = 85;
        internal const int MAX_NUM_OF_DOMAINS = 64;

        const int SIZEOF_DOMAIN_FLAGS = MAX_NUM_OF_DOMAINS * 8;
        const int SIZEOF_TRACE_MASTER = MAX_TRACE_ELEMS * sizeof(int);
        /// <summary>
        /// Each trace element takes 48 bytes of traceData and one int of traceMaster.
        /// </summary>
        const int SIZEOF_TRACE_DATA = MAX_TRACE_ELEMS * TraceElemStruct.SIZEOF;
        /// <summary>
        /// 256 + 24 + 512 + 131072 + 1572864 = 1704728, which is where traceData ends. The 24 bytes
        /// cover userCount, four unused bytes at 260 and the counters at 264..279; any offset
        /// change must keep these sums.
        /// </summary>
        internal const int SIZEOF = CreateInfoStruct.SIZEOF + 6 * sizeof(int) + SIZEOF_DOMAIN_FLAGS + SIZEOF_TRACE_MASTER + SIZEOF_TRACE_DATA;
        [FieldOffset(0)]
        CreateInfoStruct createInfo;

        [FieldOffset(256)]
        int userCount;

        [FieldOffset(264)]
        int traceCount;

        [FieldOffset(268)]
        int lostWriteCount;

        [FieldOffset(272)]
        int errorCount;

        [FieldOffset(276)]
        int tracePosition;

        [FieldOffset(280)]
        unsafe fixed ulong domainFlags[MAX_NUM_OF_DOMAINS];

        [FieldOffset(792)]
        unsafe fixed int traceMaster[SIZEOF_TRACE_MASTER / sizeof(int)];

        /// <summary>
        /// The first byte of the SIZEOF_TRACE_DATA bytes of records, which run on to SIZEOF in the
        /// mapping. Declared as one byte because Mono loads no value type larger than 1 MB.
        /// </summary>
        [FieldOffset(131864)]
        unsafe fixed byte traceData[1];

        const int READER_WRITER_SAFETY_DISTANCE = 256;

        private enum TextOverflowAction
        {
            InsertGap = 0,
            CutOff
        }

        /// <summary>
        /// text must not be null, since text.Length is read. For non-empty text the element count
        /// is the size rounded up and capped at 85, so this is true only when more than 85 * 48 =
        /// 4080 bytes are needed.
        /// </summary>
        internal static bool IsTextOverflow(string text)
        {
            var spaceInTraceItemLock = GetNumberOfTextElements(text) * TraceElemStruct.SIZEOF;
            return MmrbTextStruct.MinSizeofStructNeeded(text.Length) > spaceInTraceItemLock;
        }

        internal static int GetNumberOfTextElements(string text)
        {
            // Null or empty text needs no elements. Otherwise the size is rounded up to whole
            // 48-byte elements, so 100 bytes needs 3.
            return string.IsNullOrEmpty(text)
                ? 0
                : //else
                Math.Min((MmrbTextStruct.MinSizeofStructNeeded(text.Length) + (TraceElemStruct.SIZEOF - 1)) / TraceElemStruct.SIZEOF, MAX_NUM_TEXT_ELEMS_PER_TRACE_ITEM);
        }

        internal int UserCount { get { return userCount; } }
        internal int TraceCount { get { return traceCount; } }
        internal int TracePosition { get { return tracePosition; } }
        internal int LostWriteCount { get { return lostWriteCount; } }
        internal int ErrorCount { get { return errorCount; } }
        internal CreateInfoStruct CreateInfo { get { return createInfo; } }

        /// <summary>
        /// domainFlags[63] is the set of disabled domains: bit d set turns domain d off. Domains
        /// outside 1..62 are ignored without error.
        /// </summary>
        internal static unsafe void DisableDomain(MmrbStruct* pThis, int domain)
        {
            if (domain < 1 || domain >= 63)
                return;
            var flags = GetFlags(pThis, 63);
            flags |= 1ul << domain;
            SetFlags(pThis, 63, flags);
        }

        internal static unsafe void EnableDomain(MmrbStruct* pThis, int domain)
        {
            if (domain < 1 || domain >= 63)
                return;
            var flags = GetFlags(pThis, 63);
            flags &= ~(1ul << domain);
            SetFlags(pThis, 63, flags);
        }

        /// <summary>
        /// domainFlags[0] holds global switches: bit 0 set disables verbose, and bit 1 is the
        /// mark-hidden flag.
        /// </summary>
        internal static unsafe bool IsVerboseDisabled(MmrbStruct* pThis)
        {
            return (GetFlags(pThis, 0) & 1ul) != 0;
        }

        internal static unsafe void DisableVerbose(MmrbStruct* pThis)
        {
            var flags = GetFlags(pThis, 0);
            flags |= 1ul;
            SetFlags(pThis, 0, flags);
        }

        internal static unsafe void EnableVerbose(MmrbStruct* pThis)
        {
            var flags = GetFlags(pThis, 0);
            flags &= ~1u;
            SetFlags(pThis, 0, flags);
        }

        internal static unsafe bool IsMarkHidden(MmrbStruct* pThis)
        {
            return (GetFlags(pThis, 0) & 2ul) != 0;
        }

        internal static unsafe void SetMarkHidden(MmrbStruct* pThis)
        {
            var flags = GetFlags(pThis, 0);
            flags |= 2ul;
            SetFlags(pThis, 0, flags);
        }

        internal static unsafe void ResetMarkHidden(MmrbStruct* pThis)
        {
            var flags = GetFlags(pThis, 0);
            flags &= ~2u;
            SetFlags(pThis, 0, flags);
        }
    }
}

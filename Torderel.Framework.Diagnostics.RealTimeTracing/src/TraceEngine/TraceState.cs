/*
 * Wraps a 32-bit trace state word as an immutable value: fixed flags in the low bits are tested
 * with masks, and numbered user bits sit above them and are placed by a single shared layout
 * object. Every change returns a new TraceState and leaves the original untouched.
 * TraceStateLayout does the packing: it splits a word into a status part and a user part, joins
 * them back with each part masked, and maps a user bit number to its bit in the word.
 */
using System;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.TraceEngine
{
    /// <summary>
    /// The state word of a trace record: status bits in the low 16 bits, user bits 0..8 from bit
    /// 16 on (see <see cref="TraceStateLayout"/>).
    /// </summary>
    public struct TraceState : ITraceState
    {
        /// <summary>
        /// The whole state; default(TraceState) is 0, which equals None.
        /// </summary>
        readonly uint val;

        public TraceState(uint value)
        {
            val = value;
        }

        public static readonly TraceState None = new TraceState(0);
        public static readonly TraceState ScopeBegin = new TraceState(0x0001);
        public static readonly TraceState ScopeExtra = new TraceState(0x0002);
        public static readonly TraceState ScopeEnd = new TraceState(0x0004);
        public static readonly TraceState Done = new TraceState(0x0008);
        /// <summary>Begin, extra, end and done: the bits a scope write replaces.</summary>
        public static readonly TraceState ScopeMask = new TraceState(0x000F);
        public static readonly TraceState Error = new TraceState(0x0010);
        public static readonly TraceState Synthetic = new TraceState(0x0020);
        public static readonly TraceState Val3IsParent = new TraceState(0x0040);
        public static readonly TraceState ValsAreGuid = new TraceState(0x0080);
        public static readonly TraceState Simple = new TraceState(0x0100);
        public static readonly TraceState Object = new TraceState(0x0200);
        public static readonly TraceState Hidden = new TraceState(0x0400);

        /// <summary>
        /// All user-bit operations of every instance go through this one layout object.
        /// </summary>
        static readonly TraceStateLayout layout = new TraceStateLayout();

        public static explicit operator uint(TraceState state)
        {
            return state.val;
        }

        public static explicit operator TraceState(uint value)
        {
            return new TraceState(value);
        }

        public uint ToUInt32()
        {
            return val;
        }

        /// <summary>
        /// True if any of the given bits is set, so a mask with several bits matches when only one
        /// of them is on.
        /// </summary>
        bool Any(TraceState bits)
        {
            return (val & bits.val) != 0;
        }

        public bool IsScopeBegin { get { return Any(ScopeBegin); } }
        public bool IsScopeExtra { get { return Any(ScopeExtra); } }
        public bool IsScopeEnd { get { return Any(ScopeEnd); } }
        public bool IsDone { get { return Any(Done); } }
        public bool IsError { get { return Any(Error); } }
        public bool IsSynthetic { get { return Any(Synthetic); } }
        public bool Value3IsParent { get { return Any(Val3IsParent); } }
        public bool ValuesAreGuid { get { return Any(ValsAreGuid); } }
        /// <summary>
        /// ScopeBegin, ScopeExtra and ScopeEnd together give 0x7; Done (0x8) is not part of it, so
        /// a word holding only Done counts as an event.
        /// </summary>
        public bool IsScope { get { return (val & (ScopeBegin.val | ScopeExtra.val | ScopeEnd.val)) != 0; } }
        public bool IsEvent { get { return !IsScope; } }
        public bool IsSimple { get { return Any(Simple); } }
        public bool IsObject { get { return Any(Object); } }
        public bool IsHidden { get { return Any(Hidden); } }

        /// <summary>A scope or object counts as initialized once one of its scope records was set.</summary>
        public bool IsInitialized { get { return IsScope; } }

        /// <summary>Closed by its end record (Done, Error and plain end all carry ScopeEnd).</summary>
        public bool IsClosed { get { return IsScopeEnd; } }

        /// <summary>
        /// Open means a scope bit is set but ScopeEnd is not: 0x1 (begin) is open, while 0x5 (begin
        /// and end) is closed.
        /// </summary>
        public bool IsOpen { get { return IsInitialized && !IsClosed; } }

        public bool IsBitOn(int bit)
        {
            // User bit n is word bit 16 + n, so bit 2 tests 0x00040000; a bit outside 0..8 makes
            // the layout throw ArgumentOutOfRangeException.
            return (val & layout.SetStateBit(bit)) != 0;
        }

        public TraceState IncludeBit(int bit)
        {
            return new TraceState(val | layout.SetStateBit(bit));
        }

        public TraceState ExcludeBit(int bit)
        {
            return new TraceState(val & ~layout.SetStateBit(bit));
        }

        public TraceState SetBit(int bit, bool on)
        {
            return on ? IncludeBit(bit) : ExcludeBit(bit);
        }

        /// <summary>
        /// Replaces all user bits: bit i of <paramref name="userBits"/> becomes user bit i.
        /// </summary>
        public TraceState SetAllUserBits(uint userBits)
        {
            // Splits the word into status and user parts, swaps the user part and joins them
            // again, so the status bits stay as they were; Compose keeps only nine user bits, so
            // 0x203 sets user bits 0 and 1 and drops bit 9.
            int[] parts = layout.Decompose(val);
            parts[1] = (int)userBits;
            return new TraceState(layout.Compose(parts));
        }

        public bool Equals(ITraceState other)
        {
            // Only the raw word is compared, so any ITraceState with the same value counts as
            // equal, whatever its type.
            return other != null && other.ToUInt32() == val;
        }

        public override bool Equals(object obj)
        {
            // A boxed TraceState passes the as-cast, so this overload agrees with the typed one;
            // any other type gives false.
            return Equals(obj as ITraceState);
        }

        public override int GetHashCode()
        {
            return val.GetHashCode();
        }

        public override string ToString()
        {
            // Always eight hex digits, so ScopeBegin prints as 0x00000001.
            return "0x" + val.ToString("X8", System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// State word layout: part 0 is the status (low 16 bits), part 1 the user bits (bits 16..24).
    /// </summary>
    internal sealed class TraceStateLayout : ITraceStateLayout
    {
        const int USER_SHIFT = 16;
        const int MAX_USER_BITS = 9;
        const uint STATUS_MASK = 0xFFFF;
        /// <summary>
        /// Nine bits shifted to positions 16..24: 0x1FF &lt;&lt; 16 = 0x01FF0000.
        /// </summary>
        const uint USER_MASK = ((1u << MAX_USER_BITS) - 1) << USER_SHIFT;

        public uint Compose(int[] parts)
        {
            if (parts == null)
                throw new ArgumentNullException("parts");
            // Exactly two parts are required, with the status first.
            if (parts.Length != MaxParts)
                throw new ArgumentException("Wrong number of parts.");
            // Each part is masked, so status bits above 15 and user bits above 8 are dropped:
            // parts {0x9, 0x3} give 0x00030009.
            return ((uint)parts[0] & STATUS_MASK) | (((uint)parts[1] << USER_SHIFT) & USER_MASK);
        }

        public int[] Decompose(uint state)
        {
            // The inverse of Compose; bits 25..31 belong to neither part and are lost.
            return new[] { (int)(state & STATUS_MASK), (int)((state & USER_MASK) >> USER_SHIFT) };
        }

        public uint[] GetMasks()
        {
            return new[] { STATUS_MASK, USER_MASK };
        }

        public int MaxParts { get { return 2; } }

        public int MaxUserBits { get { return MAX_USER_BITS; } }

        public uint SetStateBit(int bit)
        {
            if (bit < 0 || bit >= MAX_USER_BITS)
                throw new ArgumentOutOfRangeException("bit");
            // For example, bit 8 gives 1u << 24 = 0x01000000, the top user bit.
            return 1u << (USER_SHIFT + bit);
        }
    }
}

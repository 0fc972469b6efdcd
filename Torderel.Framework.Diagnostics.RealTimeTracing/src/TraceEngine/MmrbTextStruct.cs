using System;
using System.Runtime.InteropServices;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.TraceEngine
{
    /// <summary>
    /// Header of a text block: the number of chars and an overflow flag, followed by the UTF-16
    /// chars. The block runs on past the struct into the following 48-byte text slots, so it is
    /// only ever used through a pointer into a larger buffer.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 32)]
    internal unsafe struct MmrbTextStruct
    {
        const int SIZEOF_HEADER = 8;
        const int FLAG_OVERFLOW = 1;

        [FieldOffset(0)]
        int length;

        [FieldOffset(4)]
        int flags;

        [FieldOffset(8)]
        fixed char text[12];

        /// <summary>Bytes a block holding <paramref name="textLength"/> chars takes.</summary>
        internal static int MinSizeofStructNeeded(int textLength)
        {
            return SIZEOF_HEADER + textLength * sizeof(char);
        }

        /// <summary>Bytes this block takes, as recorded in its header.</summary>
        internal int SizeofStructOccupied
        {
            get { return MinSizeofStructNeeded(length); }
        }

        internal bool IsOverflow
        {
            get { return (flags & FLAG_OVERFLOW) != 0; }
        }

        /// <summary>
        /// The stored text; a negative length gives null.
        /// </summary>
        internal string Value()
        {
            if (length < 0)
                return null;
            fixed (char* p = text)
            {
                return new string(p, 0, length);
            }
        }

        /// <summary>
        /// Writes <paramref name="value"/> into the block at <paramref name="pThis"/>, which has
        /// <paramref name="sizeAvailable"/> bytes; text that does not fit is cut off and the block
        /// marked as overflow.
        /// </summary>
        internal static void Set(MmrbTextStruct* pThis, string value, int sizeAvailable)
        {
            value = value ?? string.Empty;
            int maxChars = Math.Max(0, (sizeAvailable - SIZEOF_HEADER) / sizeof(char));
            int count = Math.Min(value.Length, maxChars);
            char* dest = pThis->text;
            for (int i = 0; i < count; i++)
                dest[i] = value[i];
            pThis->flags = count < value.Length ? FLAG_OVERFLOW : 0;
            pThis->length = count;
        }
    }
}

using System.Runtime.InteropServices;

namespace Torderel.Eufw.Interface.DataTypes.DvEuFWDialogeTypen
{
    /// <summary>
    /// Sequential layout with ANSI strings matches a native struct field for field, so fields must
    /// not be reordered, resized or removed.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct tOberflaecheTW
    {
        public short VorkommaStellen;

        public short NachkommaStellen;

        public short VorzeichenModus;

        public short Datum;

        public short Rundungsart;

        public int XPos;

        public int YPos;

        public short Maske;

        public short AnzeigeTrennzeichen;

        /// <summary>
        /// ByValTStr with a size of 3 includes the terminator, so at most two characters survive. A
        /// code like "EWU" is cut short.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
        public string AnzeigeISOCodes;

        /// <summary>
        /// This is a fixed 255-byte inline buffer; longer titles are truncated during marshalling.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string Titel;

        public short UmrFWNachFW;

        /// <summary>
        /// Kept so the struct stays the same size as the native layout.
        /// </summary>
        public short Dummy1;

        public short Dummy2;
    }
}

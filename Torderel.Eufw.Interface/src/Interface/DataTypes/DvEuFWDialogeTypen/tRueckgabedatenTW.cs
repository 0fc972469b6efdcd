using System;
using System.Runtime.InteropServices;

namespace Torderel.Eufw.Interface.DataTypes.DvEuFWDialogeTypen
{
    /// <summary>
    /// Fixed-layout record handed to and from a native routine. Field order and sizes define the
    /// memory layout, so fields must not be reordered, added or retyped.
    /// </summary>
    public struct tRueckgabedatenTW
    {
        /// <summary>
        /// Every string field is stored inline as a fixed buffer of this many characters. Longer
        /// text is cut off, and the terminator takes one slot.
        /// </summary>
        private const Int32 StringSize = 50;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = StringSize)]
        public String Betrag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = StringSize)]
        public String BetragWKZ;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = StringSize)]
        public String Umgr;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = StringSize)]
        public String UmgrWKZ;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = StringSize)]
        public String Kurs;
        public Int16 Notierung;
        public double FCRndEur;
        public double RndDiff;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = StringSize)]
        public String Zwischen;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = StringSize)]
        public String Erfassungsflag;
        public Int16 Error;
    }
}

// Stand-in for DvEuFwDialoge004.dll: the records its calculator dialog exchanges with the caller, in the native layout
// (the same layout as the caller's tRueckgabedatenTW / tOberflaecheTW).
using System;
using System.Runtime.InteropServices;

namespace Torderel.Interop.DVEuFwWkMain003.Dialogs
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct RueckgabedatenTW
    {
        private const int StringSize = 50;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = StringSize)] public string Betrag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = StringSize)] public string BetragWKZ;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = StringSize)] public string Umgr;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = StringSize)] public string UmgrWKZ;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = StringSize)] public string Kurs;
        public short Notierung;
        public double FCRndEur;
        public double RndDiff;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = StringSize)] public string Zwischen;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = StringSize)] public string Erfassungsflag;
        public short Error;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    internal struct OberflaecheTW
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
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)] public string AnzeigeISOCodes;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)] public string Titel;
        public short UmrFWNachFW;
        public short Dummy1;
        public short Dummy2;
    }
}

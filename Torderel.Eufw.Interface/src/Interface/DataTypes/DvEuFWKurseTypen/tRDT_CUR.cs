using System;
using System.Runtime.InteropServices;

namespace Torderel.Eufw.Interface.DataTypes.DvEuFWKurseTypen
{
    /// <summary>
    /// Fixed-layout result record for a native conversion routine. Field order defines the layout.
    /// </summary>
    public struct tRDT_CUR
    {
        /// <summary>
        /// Marshalled as an 8-byte OLE CURRENCY, which keeps four decimal places. For example,
        /// 1.23456 does not pass intact.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal zwischen;

        [MarshalAs(UnmanagedType.Currency)]
        public decimal ergebnis;

        [MarshalAs(UnmanagedType.Currency)]
        public decimal rnd1;

        [MarshalAs(UnmanagedType.Currency)]
        public decimal rnd2;

        public Int16 sError;
    }
}

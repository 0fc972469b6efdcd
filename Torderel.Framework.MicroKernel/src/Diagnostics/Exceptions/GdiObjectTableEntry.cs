#region Usings

using System;
using System.Runtime.InteropServices;

#endregion

namespace Torderel.Framework.Diagnostics.Exceptions
{
    /// <summary>
    /// Managed view of one 24-byte GDI table slot together with its slot index.
    /// </summary>
    internal sealed class GdiObjectTableEntry
    {
        private int indexInGdiObjectTable;

        public NativeGdiObjectTableEntry NativeEntry { get; set; }

        public int IndexInGdiObjectTable
        {
            get => indexInGdiObjectTable;
            set
            {
                indexInGdiObjectTable = value;
                // The handle is the upper word shifted into the high 16 bits plus the slot index;
                // for example upper 0x0005 and index 0x0010 give 0x00050010. NativeEntry must be
                // set before the index, since the handle is computed only here.
                Handle = (uint)(NativeEntry.wUpper << 16) + (uint)indexInGdiObjectTable;
            }
        }

        public uint Handle { get; private set; }

        /// <summary>
        /// Only the low 7 bits of the type word are kept, giving the key used in GDIObjectTypes.
        /// </summary>
        public int GdiObjectType => NativeEntry.wType & 0x7F;

        public int Pid => NativeEntry.wProcessId;

        public GdiObjectTableEntry(NativeGdiObjectTableEntry nativeEntry, int indexInGdiObjectsTable)
        {
            NativeEntry = nativeEntry;
            IndexInGdiObjectTable = indexInGdiObjectsTable;
        }


        public static GdiObjectTableEntry FromBytes(byte[] buffer, int startindex)
        {
            // 24 must equal the native entry size and the step used by the table reader; a buffer
            // shorter than startindex + 24 throws.
            var temp = new byte[24];

            for (var i = 0; i < 24; i++)
            {
                temp[i] = buffer[i + startindex];
            }

            var nativeEntry = (NativeGdiObjectTableEntry)GetObjectFromBytes(temp, typeof(NativeGdiObjectTableEntry));

            // Index from the byte offset; for example offset 48 gives slot 2.
            var indexInGdiObjectTable = startindex / 24;

            return new GdiObjectTableEntry(nativeEntry, indexInGdiObjectTable);
        }

        /// <summary>
        /// Returns null for a null or empty buffer; the buffer must be at least as long as the
        /// struct size.
        /// </summary>
        private static object GetObjectFromBytes(byte[] buffer, Type objType)
        {
            object theObject = null;

            if (buffer != null && buffer.Length > 0)
            {
                var theStructPtr = IntPtr.Zero;
                try
                {
                    // Get the size of the reference structure "objType"
                    var iTypeSize = Marshal.SizeOf(objType);
                    if (iTypeSize > 0)
                    {
                        theStructPtr = Marshal.AllocHGlobal(iTypeSize);
                        if (theStructPtr != IntPtr.Zero)
                        {
                            // Copy the memory from the addresses, offset by as many position pointers
                            // as we have copied.
                            // Transfer the copied data into an instance of the specified predefined
                            // struct.
                            Marshal.Copy(buffer, 0, theStructPtr, iTypeSize);
                            theObject = Marshal.PtrToStructure(theStructPtr, objType);
                        }
                    }
                }
                finally
                {
                    if (theStructPtr != IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(theStructPtr);
                    }
                }
            }
            return theObject;
        }
    }
}

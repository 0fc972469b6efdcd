using System;
using System.Runtime.InteropServices;

namespace Torderel
{
    /// <summary>
    /// P/Invoke declarations for the OLE running object table calls in oleaut32.
    /// </summary>
    internal class ROT
    {
        /// <summary>
        /// Returns an HRESULT; pprot is only valid when the result signals success.
        /// </summary>
        [DllImport("oleaut32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, EntryPoint = "GetActiveObject", ExactSpelling = true)]
        public static extern uint GetActiveObject(ref Guid ClsId, ref uint reserved, [MarshalAs(UnmanagedType.IUnknown)] out object pprot);

        /// <summary>
        /// pdwRegister is the handle later passed to RevokeActiveObject.
        /// </summary>
        [DllImport("Oleaut32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, EntryPoint = "RegisterActiveObject", ExactSpelling = true)]
        public static extern uint RegisterActiveObject([MarshalAs(UnmanagedType.IUnknown)] object pIUnknown, ref Guid refclsid, uint flags, out uint pdwRegister);

        [DllImport("Oleaut32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode, EntryPoint = "RevokeActiveObject", ExactSpelling = true)]
        public static extern uint RevokeActiveObject(uint pdwRegister, [MarshalAs(UnmanagedType.AsAny)] object reserved);
    }
}

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Torderel.DataAdaption.Interop
{    
    /// <summary>
    /// Implemented by the transfer tool; only the single vtable slot declared here is used, so its
    /// order must match the native interface.
    /// </summary>
    [ComImport]
    [Guid("DB6F3A90-B17A-11D5-AE92-000629051C67")]            // Eindeutiger Bezeichner der Schnittstelle
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDvDTConsole
    {
        /// <summary>
        /// The condition string is marshalled as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void setConditionString([In, MarshalAs(UnmanagedType.BStr)]string wszConditionString);
    }
}

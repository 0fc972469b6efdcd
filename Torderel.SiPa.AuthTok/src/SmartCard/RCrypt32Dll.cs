using System;
using System.Runtime.InteropServices;

namespace Torderel.SiPa.AuthTok.SmartCard;

/// <summary>
/// Calls into crypt32.dll.
/// </summary>
internal static class RCrypt32Dll
{
    /// <summary>
    /// crypt32.dll exists only on Windows. Elsewhere the process may name a stand-in for its certificate
    /// context properties under this AppDomain data name: a Func&lt;IntPtr, uint, IntPtr, uint, long&gt;
    /// (context, property id, buffer, buffer size) that returns the property's size, or -1 when the
    /// certificate has no such property, and fills the buffer when it is big enough.
    /// </summary>
    internal const string Crypt32StandInDataName = "Torderel.SiPa.AuthTok.Crypt32";

    /// <summary>
    /// Called with a null buffer for the size first, then with a buffer of that size; false with the
    /// Win32 error set (ERROR_MORE_DATA, CRYPT_E_NOT_FOUND) otherwise.
    /// </summary>
    internal static bool CertGetCertificateContextProperty( nint pCertContext, uint dwPropId, nint pvData,
        ref uint pcbData )
    {
        if ( !RuntimeInformation.IsOSPlatform( OSPlatform.Windows ) &&
             AppDomain.CurrentDomain.GetData( Crypt32StandInDataName ) is Func<IntPtr, uint, IntPtr, uint, long> standIn )
        {
            long size = standIn( pCertContext, dwPropId, pvData, pvData == IntPtr.Zero ? 0 : pcbData );
            if ( size < 0 )
            {
                return false;
            }

            bool fits = pvData == IntPtr.Zero || size <= pcbData;
            pcbData = ( uint )size;
            return fits;
        }

        return NativeCertGetCertificateContextProperty( pCertContext, dwPropId, pvData, ref pcbData );
    }

    [DllImport( "crypt32.dll", EntryPoint = "CertGetCertificateContextProperty", SetLastError = true )]
    private static extern bool NativeCertGetCertificateContextProperty( IntPtr pCertContext, uint dwPropId,
        IntPtr pvData, ref uint pcbData );
}

namespace Torderel.SiPa.AuthTok.SmartCard;

using System;
using System.Runtime.InteropServices;

internal partial class CertificateApi
{
    /// <summary>
    ///     Reads CERT_KEY_PROV_INFO_PROP_ID of a certificate context: size first, then the data.
    /// </summary>
    /// <param name="certificateContext">The certificate's handle (PCCERT_CONTEXT).</param>
    internal static CryptKeyProvInfo GetKeyProviderInfo( nint certificateContext )
    {
        uint size = 0;
        GetCertificateContextProperty( certificateContext, CertificateContextProperties.KeyProviderInfo, IntPtr.Zero,
            ref size );

        IntPtr buffer = Marshal.AllocHGlobal( ( int )size );
        try
        {
            GetCertificateContextProperty( certificateContext, CertificateContextProperties.KeyProviderInfo, buffer,
                ref size );

            // The strings point into the same buffer; PtrToStructure copies them before it is freed.
            return Marshal.PtrToStructure<CryptKeyProvInfo>( buffer );
        }
        finally
        {
            Marshal.FreeHGlobal( buffer );
        }
    }
}

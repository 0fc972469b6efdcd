namespace Torderel.SiPa.AuthTok.SmartCard;

using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.Logging;

internal partial class CertificateApi : IDisposable
{
    private readonly ILogger<SmartCardService> logger;

    private bool disposed;

    public CertificateApi( ILogger<SmartCardService> logger )
    {
        this.logger = logger;
        this.logger.LogInformation( "Constructor" );
    }

    ~CertificateApi()
    {
        this.logger.LogInformation( "Destructor" );

        this.Dispose( false );
    }

    /// <summary>
    /// Throws with the Win32 error code when the native call fails, so callers never get a silent
    /// false.
    /// </summary>
    internal static void GetCertificateContextProperty( nint pCertContext, CertificateContextProperties dwPropId,
        nint pvData, ref uint pcbData )
    {
        bool result = RCrypt32Dll.CertGetCertificateContextProperty( pCertContext, ( uint )dwPropId, pvData,
            ref pcbData );

        if ( !result )
        {
            throw new CryptographicException( Marshal.GetLastWin32Error() );
        }
    }

    /// <summary>
    ///     Gets the key provider information from a certificate.
    /// </summary>
    /// <param name="certificate">A certificate.</param>
    /// <returns>The key provider information.</returns>
    internal static KeyProviderInfo GetKeyProviderInfo( X509Certificate2 certificate )
    {
        CryptKeyProvInfo cryptKeyProvInfo = GetKeyProviderInfo( certificate.Handle );
        // The native key spec is cast to KeyNumber so it can be checked against the defined enum
        // values.
        KeyNumber        keyNumber        = ( KeyNumber )( int )cryptKeyProvInfo.dwKeySpec;

        // A key spec of zero is allowed and maps to Unknown; any other value must be defined in
        // the enum or the method throws.
        if ( keyNumber != 0 )
        {
            if ( !Enum.IsDefined( typeof( KeyNumber ), keyNumber ) )
            {
                throw new Exception( $"invalid KeySpec: {cryptKeyProvInfo.dwKeySpec}" );
            }

            return new KeyProviderInfo
            {
                KeyContainerName = cryptKeyProvInfo.pwszContainerName,
                ProviderName     = cryptKeyProvInfo.pwszProvName,
                ProviderType     = cryptKeyProvInfo.dwProvType,
                KeySpec          = keyNumber
            };
        }

        return new KeyProviderInfo
        {
            KeyContainerName = cryptKeyProvInfo.pwszContainerName,
            ProviderName     = cryptKeyProvInfo.pwszProvName,
            ProviderType     = cryptKeyProvInfo.dwProvType,
            KeySpec          = KeyNumber.Unknown
        };
    }

    /// <summary>
    ///     Gets the key container name from a certificate.
    /// </summary>
    /// <param name="certificate">A certificate.</param>
    internal static string GetKeyContainerName( X509Certificate2 certificate )
    {
        CryptKeyProvInfo cryptKeyProvInfo = GetKeyProviderInfo( certificate.Handle );
        KeyNumber        keyNumber        = ( KeyNumber )( int )cryptKeyProvInfo.dwKeySpec;

        // Unlike GetKeyProviderInfo, this also rejects zero unless KeyNumber defines it.
        if ( !Enum.IsDefined( typeof( KeyNumber ), keyNumber ) )
        {
            throw new Exception( $"invalid KeySpec: {cryptKeyProvInfo.dwKeySpec}" );
        }

        // A missing container name throws here, so callers can split the result without a null
        // check.
        if ( cryptKeyProvInfo.pwszContainerName == null )
        {
            throw new NullReferenceException( "invalid ContainerName" );
        }

        return cryptKeyProvInfo.pwszContainerName;
    }

    /// <summary>
    /// Returns true only for a signature certificate whose container is "s;&lt;id&gt;" or an
    /// encryption certificate whose container is "e;&lt;id&gt;;01"; every failure is logged and
    /// gives false.
    /// </summary>
    internal bool CheckKeyContainerName( X509Certificate2 certificate )
    {
        X509KeyUsageExtension keyUsage = null;

        try
        {
            foreach ( X509Extension ex in certificate.Extensions )
            {
                if ( string.CompareOrdinal( ex.Oid.Value, "2.5.29.15" ) == 0 )
                {
                    keyUsage = ( X509KeyUsageExtension )ex;
                    break;
                }
            }
        }
        catch ( Exception e )
        {
            this.logger.LogError( "Error (Exception) - " + e.Message + "on getting oid" );
        }

        string userId = string.Empty;

        try
        {
            // A selector with a null logger is used only to read the serial number from the
            // subject; that selector's constructor still reads the whole user store.
            using ( CertificateSelector certificateSelector = new CertificateSelector( null ) )
            {
                userId = certificateSelector.GetUserId( certificate );
            }
        }
        catch ( Exception e )
        {
            this.logger.LogError( "Error (Exception) - " + e.Message + "on getting userId" );
        }

        try
        {
            if ( keyUsage != null )
            {
                string             keyContainerName = GetKeyContainerName( certificate );
                X509KeyUsageFlags  keyUsageFlags    = keyUsage.KeyUsages;
                this.logger.LogInformation( $"UserId: {userId} KeyContainerName: {keyContainerName} KeyUsageFlags: {keyUsageFlags}" );
                // The usage must be exactly DigitalSignature; a certificate carrying any extra
                // flag fails this check.
                if ( keyUsageFlags == X509KeyUsageFlags.DigitalSignature )
                {
                    if ( keyContainerName.StartsWith( "s;" ) )
                    {
                        string[] splitResult = keyContainerName.Split( ';' );
                        // The id must be 20 characters and parse as an integer.
                        if ( splitResult[1].Length == 20 && System.Numerics.BigInteger.TryParse( splitResult[1], out _ ) )
                        {
                            // An empty user id skips the match, so a certificate whose subject has
                            // no serial number is still accepted.
                            if ( string.IsNullOrEmpty( userId ) || splitResult[1] == userId )
                            {
                                return true;
                            }
                        }
                    }
                }
                else
                {
                    // For encryption the usage must be exactly DataEncipherment plus
                    // KeyEncipherment and nothing else.
                    if ( keyUsageFlags == ( X509KeyUsageFlags.DataEncipherment | X509KeyUsageFlags.KeyEncipherment ) )
                    {
                        if ( keyContainerName.StartsWith( "e;" ) )
                        {
                            string[] splitResult = keyContainerName.Split( ';' );
                            if ( splitResult[1].Length == 20 && System.Numerics.BigInteger.TryParse( splitResult[1], out _ ) )
                            {
                                if ( string.IsNullOrEmpty( userId ) || splitResult[1] == userId )
                                {
                                    // The encryption container needs exactly three parts with "01"
                                    // last, e.g. "e;<id>;01".
                                    if ( splitResult.Length == 3 && splitResult[2] == "01" )
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        catch ( Exception e )
        {
            this.logger.LogError( "Error (Exception) - " + e.Message + "on checking keyContainer" );
        }

        return false;
    }

    /// <summary>
    /// Matches only the second field of each container name; a name without a ';' throws
    /// IndexOutOfRangeException.
    /// </summary>
    internal bool CompareUserIdInsideAKeyContainerNameForTwoCertificates( X509Certificate2 authCert, X509Certificate2 cryptCert )
    {
        bool result             = false;
        string keyContainerAuth = GetKeyContainerName( authCert );
        string keyContainerCrypt = GetKeyContainerName( cryptCert );

        string[] keyContainerResultAuth = keyContainerAuth.Split( ';' );
        string[] keyContainerResCrypt = keyContainerCrypt.Split( ';' );

        this.logger.LogInformation( $"KeyContainerAuth: {keyContainerAuth} KeyContainerCrypt: {keyContainerCrypt}" );

        if ( string.CompareOrdinal( keyContainerResultAuth[1], keyContainerResCrypt[1] ) == 0 )
        {
            return true;
        }

        return result;
    }

    /// <summary>
    ///     Gets a CngKey via key provider information.
    /// </summary>
    /// <param name="keyProviderInfo">Key provider information.</param>
    /// <param name="silentMode">Silent mode</param>
    internal static CngKey GetCngKey( KeyProviderInfo keyProviderInfo, SilentMode silentMode )
    {
        CngKeyOpenOptions cngKeyOpenOptions = GetCngKeyOpenOptions( keyProviderInfo, silentMode );

        // The key is always opened from the smart card key storage provider, whatever provider
        // name the certificate records.
        return CngKey.Open( keyProviderInfo.KeyContainerName, CngProvider.MicrosoftSmartCardKeyStorageProvider,
            cngKeyOpenOptions );
    }

    internal static CngKey GetCngKey( X509Certificate2 certificate, SilentMode silentMode )
    {
        return GetCngKey( GetKeyProviderInfo( certificate ), silentMode );
    }

    /// <summary>
    ///     Get CngKey open options.
    /// </summary>
    /// <param name="keyProviderInfo">Key provider information.</param>
    /// <param name="silentMode">Silent mode</param>
    internal static CngKeyOpenOptions GetCngKeyOpenOptions( KeyProviderInfo keyProviderInfo, SilentMode silentMode )
    {
        // Silent means the open fails instead of showing a PIN prompt; any undefined mode throws.
        CngKeyOpenOptions cngKeyOpenOptions = CngKeyOpenOptions.None;

        switch ( silentMode )
        {
            case SilentMode.On:
                cngKeyOpenOptions |= CngKeyOpenOptions.Silent;
                break;
            case SilentMode.Off:
                break;
            default:
                throw new ArgumentException( $"invalid value for SilentMode: {silentMode}" );
        }

        return cngKeyOpenOptions;
    }

    /// <summary>
    ///     Gets a RSA from a certificate.
    /// </summary>
    /// <param name="certificate">A certificate.</param>
    /// <param name="silentMode">Silent mode</param>
    public static RSA GetRsa( X509Certificate2 certificate, SilentMode silentMode )
    {
        return GetRsa( GetKeyProviderInfo( certificate ), silentMode );
    }

    /// <summary>
    ///     Gets a RSA via key provider information.
    /// </summary>
    /// <param name="keyProviderInfo">Key provider information.</param>
    /// <param name="silentMode">Silent mode</param>
    public static RSA GetRsa( KeyProviderInfo keyProviderInfo, SilentMode silentMode )
    {
        // A provider type of zero means a CNG provider; any other value is treated as a legacy CSP
        // type.
        return keyProviderInfo.ProviderType == 0 ? GetRsaCng( keyProviderInfo, silentMode ) :
            GetRsaCryptoServiceProvider( keyProviderInfo, silentMode );
    }

    /// <summary>
    ///     Gets the CSP parameters from a certificate.
    /// </summary>
    /// <param name="certificate">A certificate.</param>
    /// <param name="silentMode">Silent mode</param>
    public static CspParameters GetCspParameters( X509Certificate2 certificate, SilentMode silentMode )
    {
        return GetCspParameters( GetKeyProviderInfo( certificate ), silentMode );
    }

    /// <summary>
    ///     Gets the CSP parameters from key provider information.
    /// </summary>
    /// <param name="keyProviderInfo">Key provider information.</param>
    /// <param name="silentMode">Silent mode</param>
    public static CspParameters GetCspParameters( KeyProviderInfo keyProviderInfo, SilentMode silentMode )
    {
        // Prepare the CspParameters.
        CspParameters cspParameters = new CspParameters( ( int )keyProviderInfo.ProviderType,
            keyProviderInfo.ProviderName,
            keyProviderInfo.KeyContainerName );

        // Use the existing key
        cspParameters.Flags |= CspProviderFlags.UseExistingKey;

        switch ( silentMode )
        {
            case SilentMode.On:
                // NoPrompt is the CSP counterpart of the CNG Silent flag.
                cspParameters.Flags |= CspProviderFlags.NoPrompt;
                cspParameters.KeyNumber = ( int )keyProviderInfo.KeySpec;
                break;
            case SilentMode.Off:
                cspParameters.KeyNumber = ( int )keyProviderInfo.KeySpec;
                break;
            default:
                throw new ArgumentException( $"invlaid value for SilentMode: {silentMode}" );
        }

        return cspParameters;
    }

    /// <summary>
    ///     Gets a RSACryptoServiceProvider from a certificate.
    /// </summary>
    /// <param name="certificate">A certificate.</param>
    /// <param name="silentMode">Silent mode</param>
    public static RSACryptoServiceProvider GetRsaCryptoServiceProvider( X509Certificate2 certificate,
        SilentMode silentMode )
    {
        return GetRsaCryptoServiceProvider( GetKeyProviderInfo( certificate ), silentMode );
    }

    /// <summary>
    ///     Gets a RSACryptoServiceProvider from key provider information.
    /// </summary>
    /// <param name="keyProviderInfo">Key provider information.</param>
    /// <param name="silentMode">Silent mode</param>
    public static RSACryptoServiceProvider GetRsaCryptoServiceProvider( KeyProviderInfo keyProviderInfo,
        SilentMode silentMode )
    {
        return new RSACryptoServiceProvider( GetCspParameters( keyProviderInfo, silentMode ) );
    }

    /// <summary>
    ///     Gets a RSACng from a certificate.
    /// </summary>
    /// <param name="certificate">A certificate.</param>
    /// <param name="silentMode">Silent mode</param>
    public static RSACng GetRsaCng( X509Certificate2 certificate, SilentMode silentMode )
    {
        return GetRsaCng( GetKeyProviderInfo( certificate ), silentMode );
    }

    /// <summary>
    ///     Gets a RSACng from key provider information.
    /// </summary>
    /// <param name="keyProviderInfo">Key provider information.</param>
    /// <param name="silentMode">Silent mode</param>
    public static RSACng GetRsaCng( KeyProviderInfo keyProviderInfo, SilentMode silentMode )
    {
        RSACng rsaCng = null;

        // RSACng keeps its own handle to the key, so disposing cngKey here does not invalidate the
        // returned object.
        using ( CngKey cngKey = GetCngKey( keyProviderInfo, silentMode ) )
        {
            rsaCng = new RSACng( cngKey );
        }

        return rsaCng;
    }

    #region IDisposable Support

    public void Dispose()
    {
        this.Dispose( true );
        GC.SuppressFinalize( this );
    }

    /// <summary>
    /// Nothing is held beyond the logger, so Dispose only sets the flag.
    /// </summary>
    protected virtual void Dispose( bool disposing )
    {
        if ( this.disposed )
        {
            return;
        }

        this.disposed = true;
    }

    #endregion
}

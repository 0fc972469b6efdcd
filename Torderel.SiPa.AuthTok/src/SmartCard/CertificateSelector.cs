namespace Torderel.SiPa.AuthTok.SmartCard;

using System;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Extensions.Logging;

internal class CertificateSelector : IDisposable
{
    private readonly ILogger<SmartCardService> logger;
    private bool                               isDisposed;

    private X509Certificate2Collection certCollectionCurrentUserStore;

    public CertificateSelector( ILogger<SmartCardService> logger )
    {
        this.logger = logger;
        this.logger?.LogInformation( "Constructor" );

        // The store is read once, at construction, so certificates added later are not seen by
        // this instance.
        this.certCollectionCurrentUserStore = this.GetCertCollectionFromCurrentUserStore();
    }

    ~CertificateSelector()
    {
        this.logger?.LogInformation( "Destructor" );

        this.Dispose( false );
    }

    private X509Certificate2Collection GetCertCollectionFromCurrentUserStore()
    {
        X509Certificate2Collection certificateCollection;

        using ( X509Store tokenStore = new X509Store( StoreLocation.CurrentUser ) )
        {
            tokenStore.Open( OpenFlags.ReadOnly );

            // The collection outlives the store, so closing the store does not empty it.
            certificateCollection = tokenStore.Certificates;

            tokenStore.Close();
        }

        return certificateCollection;
    }

    private CertResponse CreateAndCheckCertResponse( X509Certificate2Collection certificates )
    {
        // Null and empty both become NoCertificate with a null collection; more than one keeps all
        // matches so the caller can choose.
        return certificates switch
        {
            null or { Count: 0 } => new CertResponse( CertResponse.ErrorStateEnum.NoCertificate, null ),
            { Count: 1 } => new CertResponse( certificates[0] ),
            { Count: > 1 } => new CertResponse( CertResponse.ErrorStateEnum.MultipleCertificates, certificates )
        };
    }

    public CertResponse SelectAuthCert()
    {
        // With validOnly true, expired or untrusted certificates are dropped before issuer and
        // container checks.
        X509Certificate2Collection certCollectionCurrentUserStoreByUsage = this.certCollectionCurrentUserStore
            .Find( X509FindType.FindByKeyUsage, "DigitalSignature", true );

        X509Certificate2Collection resultingCertCollection = new X509Certificate2Collection();

        // A substring match, so an issuer that merely contains this text also passes.
        string issuer = "O=TORDEREL eG, C=DE";

        using ( CertificateApi certificateApi = new CertificateApi( this.logger ) )
        {
            foreach ( X509Certificate2 certificate in certCollectionCurrentUserStoreByUsage )
            {
                string issuerCertificate = certificate.Issuer;

                if ( issuerCertificate.Contains( issuer ) && certificateApi.CheckKeyContainerName( certificate ) )
                {
                    resultingCertCollection.Add( certificate );
                }
            }
        }

        return CreateAndCheckCertResponse( resultingCertCollection );
    }

    public CertResponse SelectCryptCert( X509Certificate2 authCert )
    {
        X509Certificate2Collection certCollectionCurrentUserStoreByUsage = this.certCollectionCurrentUserStore
            .Find( X509FindType.FindByKeyUsage, 0x30, true );

        X509Certificate2Collection resultingCertCollection = new X509Certificate2Collection();

        string issuerAuth  = string.Empty;
        string issuerCrypt = "O=TORDEREL eG, C=DE";

        // With no auth certificate the issuer stays empty, which never equals a formatted issuer
        // name, so nothing is selected.
        if ( authCert != null )
        {
            issuerAuth = authCert.IssuerName.Format( false );
        }

        using ( CertificateApi certificateApi = new CertificateApi( this.logger ) )
        {
            foreach ( X509Certificate2 certificate in certCollectionCurrentUserStoreByUsage )
            {
                string issuerCertificate       = certificate.Issuer;
                string issuerNameFormatted = certificate.IssuerName.Format( false );

                // The encryption certificate must come from exactly the same issuer as the auth
                // certificate, compared ordinally.
                if ( issuerCertificate.Contains( issuerCrypt ) &&
                     certificateApi.CheckKeyContainerName( certificate ) && string.CompareOrdinal( issuerAuth, issuerNameFormatted ) == 0 )
                {
                    resultingCertCollection.Add( certificate );
                }
            }
        }

        return CreateAndCheckCertResponse( resultingCertCollection );
    }

    public string GetUserId( X509Certificate2 cert )
    {
        string userId = string.Empty;
        try
        {
            X500DistinguishedName distinguishedName = cert.SubjectName;

            if ( distinguishedName.Name != null )
            {
                // Splitting on commas breaks values that contain an escaped comma; the first part
                // whose text contains "serialnumber" in any case wins.
                string[] values = distinguishedName.Name.Split( ',' );

                foreach ( string v in values )
                {
                    if ( v.ToLower().Contains( "serialnumber" ) )
                    {
                        int position = v.IndexOf( "=", StringComparison.Ordinal );
                        // Everything after the first '=' is kept, including a leading space if the
                        // RDN has one.
                        userId = v.Substring( position + 1 );
                        break;
                    }
                }
            }
        }
        catch ( Exception )
        {
            userId = "";
        }

        return userId;
    }

    public string GetCommonName( X509Certificate2 cert )
    {
        string commonName = string.Empty;
        try
        {
            X500DistinguishedName distinguishedName = cert.SubjectName;

            if ( distinguishedName.Name != null )
            {
                string[] values = distinguishedName.Name.Split( ',' );

                foreach ( string v in values )
                {
                    // Matches any part containing "cn", not only the CN attribute, so an earlier
                    // attribute holding those letters wins.
                    if ( v.ToLower().Contains( "cn" ) )
                    {
                        int position = v.IndexOf( "=", StringComparison.Ordinal );
                        commonName = v.Substring( position + 1 );
                        break;
                    }
                }
            }
        }
        catch ( Exception )
        {
            commonName = "";
        }

        return commonName;
    }

    #region IDisposable Support

    public void Dispose()
    {
        this.Dispose( true );
        GC.SuppressFinalize( this );
    }

    protected virtual void Dispose( bool disposing )
    {
        if ( this.isDisposed )
        {
            return;
        }

        if ( disposing )
        {
            // Clear only empties the collection; the certificates themselves are not disposed.
            this.certCollectionCurrentUserStore?.Clear();
        }

        this.isDisposed = true;
    }

    #endregion
}

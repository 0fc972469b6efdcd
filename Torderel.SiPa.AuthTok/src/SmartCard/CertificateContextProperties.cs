namespace Torderel.SiPa.AuthTok.SmartCard;

/// <summary>
/// Property ids of a certificate context (CERT_*_PROP_ID of wincrypt.h).
/// </summary>
internal enum CertificateContextProperties : uint
{
    /// <summary>
    /// CERT_KEY_PROV_INFO_PROP_ID: a CRYPT_KEY_PROV_INFO naming the key container of the certificate.
    /// </summary>
    KeyProviderInfo = 2
}

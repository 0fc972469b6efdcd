namespace Torderel.SiPa.AuthTok.SmartCard;

/// <summary>
/// Key spec of a key container (dwKeySpec of CRYPT_KEY_PROV_INFO, CspParameters.KeyNumber).
/// </summary>
public enum KeyNumber
{
    /// <summary>
    /// No key spec given (a CNG key).
    /// </summary>
    Unknown = 0,

    /// <summary>
    /// AT_KEYEXCHANGE
    /// </summary>
    Exchange = 1,

    /// <summary>
    /// AT_SIGNATURE
    /// </summary>
    Signature = 2
}

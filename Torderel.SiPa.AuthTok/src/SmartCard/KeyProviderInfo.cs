namespace Torderel.SiPa.AuthTok.SmartCard;

/// <summary>
/// Key container, provider and key spec read from a certificate, used to open its private key.
/// </summary>
internal class KeyProviderInfo
{
    public string KeyContainerName { get; set; }

    public string ProviderName { get; set; }

    /// <summary>
    /// A provider type of zero selects the CNG path in GetRsa; any other value selects a CSP.
    /// </summary>
    public uint ProviderType { get; set; }

    public KeyNumber KeySpec { get; set; }
}

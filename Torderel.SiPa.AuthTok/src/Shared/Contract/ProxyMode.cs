namespace Torderel.SiPa.AuthTok.Shared.Contract;

/// <summary>
/// How the HTTP client reaches the network.
/// </summary>
public enum ProxyMode
{
    /// <summary>
    /// Direct connection.
    /// </summary>
    NoProxy = 0,

    /// <summary>
    /// The proxy configured for the system.
    /// </summary>
    SystemProxy,

    /// <summary>
    /// The proxy from the user settings (host, port, credentials).
    /// </summary>
    CustomProxy
}

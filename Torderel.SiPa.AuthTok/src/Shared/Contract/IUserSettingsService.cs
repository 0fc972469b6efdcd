namespace Torderel.SiPa.AuthTok.Shared.Contract;

/// <summary>
/// The user's settings, kept in a JSON file.
/// </summary>
public interface IUserSettingsService
{
    SecureProxySettings ProxySettings { get; set; }

    /// <summary>
    /// Reads the file; a missing or broken file leaves the defaults.
    /// </summary>
    Task LoadAsync();

    /// <summary>
    /// Writes the file, the proxy password protected for the current user.
    /// </summary>
    Task SaveAsync();
}

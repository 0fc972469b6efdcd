namespace Torderel.SiPa.AuthTok.Shared.Contract;

/// <summary>
/// Access tokens from the token authority for the card that is signed in.
/// </summary>
public interface IAuthenticationTokenService
{
    /// <summary>
    /// Returns the access token, the name of a <see cref="TmsApiError"/> when the request failed, or
    /// an empty string when no token came back.
    /// </summary>
    Task<string> GetAccessTokenAsync();
}

namespace Torderel.SiPa.AuthTok.Shared.Contract;

public interface ITmsRestApiService : IDisposable
{
    /// <summary>
    /// Fetches a new access token; see <see cref="IAuthenticationTokenService.GetAccessTokenAsync"/>.
    /// </summary>
    Task<string> UpdateTokenAsync();
}

using Torderel.SiPa.AuthTok.Shared.Contract;
using Microsoft.Extensions.Logging;

namespace Torderel.SiPa.AuthTok.Shared.Services;

public class TmsRestApiService : ITmsRestApiService
{
    private readonly ILogger<TmsRestApiService> logger;
    private readonly IAuthenticationTokenService authenticationTokenService;
    private readonly IHttpClientService httpClientService;
    private bool isDisposed;
    

    public TmsRestApiService(
        ILogger<TmsRestApiService> logger,
        IAuthenticationTokenService authenticationTokenService,
        IHttpClientService httpClientService)
    {
        this.logger = logger;
        this.authenticationTokenService = authenticationTokenService;
        this.httpClientService = httpClientService;

        this.logger.LogInformation("Constructor");
    }


    public void Dispose()
    {
        logger.LogInformation("Dispose");

        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Returns the access token, or the name of a TmsApiError value when the token service reported
    /// that error as a string, or an empty string when no token came back or an exception occurred;
    /// callers have to compare against these names to tell the cases apart.
    /// </summary>
    public async Task<string> UpdateTokenAsync()
    {
        logger.LogInformation("UpdateTokenAsync");
        string tokenForAccess = string.Empty;
        try
        {
            string token = await authenticationTokenService.GetAccessTokenAsync()
                                                           .ConfigureAwait(true);
            // String comparison against the enum names, e.g. "TimeDifference"; renaming a
            // TmsApiError member changes what the token service must return to match.
            if (Equals(token, TmsApiError.TimeDifference.ToString()))
            {
                tokenForAccess = TmsApiError.TimeDifference.ToString();
                logger.LogWarning("TimeDifference between Server and Client.");
            }
            
            else if (Equals(token, TmsApiError.InvalidGrant.ToString()))
            {
                tokenForAccess = TmsApiError.InvalidGrant.ToString();
                logger.LogWarning("InvalidGrant without TimeDifference between Server and Client.");
            }
            else if (Equals(token, TmsApiError.HttpRequest.ToString()))
            {
                tokenForAccess = TmsApiError.HttpRequest.ToString();
                logger.LogWarning("HttpRequest Failure.");
            }

            else if (Equals(token, TmsApiError.Authentication.ToString()))
            {
                tokenForAccess = TmsApiError.Authentication.ToString();
                logger.LogWarning("Authentication Failure.");
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(token))
                {
                    tokenForAccess = token;
                }
                else
                {
                    logger.LogWarning("Update token not successful. No AccessToken.");

                }
            }
        }
        catch (Exception e)
        {
            // Exceptions are logged and swallowed; the caller only sees the empty string.
            logger.LogError("Error (Exception) - {Message} - An error occurred on UPDATE", e.Message);
        }

        logger.LogInformation("End: {Method}", nameof(UpdateTokenAsync));
        return tokenForAccess;
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (!isDisposed)
            {
                isDisposed = true;
            }
        }
    }
}

namespace Torderel.SiPa.AuthTok.Shared.Contract;

/// <summary>
/// Failures of the token request; the token service returns the member's name instead of a token.
/// </summary>
public enum TmsApiError
{
    /// <summary>
    /// The authority refused the grant because the clocks of server and client differ.
    /// </summary>
    TimeDifference,

    /// <summary>
    /// The authority refused the grant for another reason.
    /// </summary>
    InvalidGrant,

    /// <summary>
    /// The authority could not be reached or answered with an HTTP error.
    /// </summary>
    HttpRequest,

    /// <summary>
    /// No signed-in card, or the card could not sign the request.
    /// </summary>
    Authentication
}

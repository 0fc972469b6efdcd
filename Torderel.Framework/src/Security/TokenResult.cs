namespace Torderel.Framework.Security
{
  /// <summary>
  /// Describes the result of a token request.
  /// </summary>
  public enum TokenResult
  {
    /// <summary>
    /// No result defined.
    /// </summary>
    NotDefined,
    /// <summary>
    /// The token was issued successfully.
    /// </summary>
    Success,
    /// <summary>
    /// The client token was wrong.
    /// </summary>
    WrongClientToken,
    /// <summary>
    /// No identity is available for the caller.
    /// </summary>
    NoTorderelIdentityAvailable
  }
}

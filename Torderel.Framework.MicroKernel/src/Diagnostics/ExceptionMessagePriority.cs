namespace Torderel.Framework.Diagnostics
{
  /// <summary>
  /// Priority of a user messages depending on severity of error.
  /// </summary>
  public enum ExceptionMessagePriority
  {

    /// <summary>
    /// The exception message will never be shown to the user (except on debug log level).
    /// </summary>
    Never,

    /// <summary>
    /// lower priority
    /// </summary>
    Low,

    /// <summary>
    /// normal priority
    /// </summary>
    Middle,

    /// <summary>
    /// higher priority
    /// </summary>
    High
  }
}

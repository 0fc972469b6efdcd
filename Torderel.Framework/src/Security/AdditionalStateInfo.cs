namespace Torderel.Framework.Security
{
  /// <summary>
  /// Describes the availability of a entry in a context of a time range.
  /// </summary>
  public enum AdditionalStateInfo
  {
    /// <summary>
    /// None additional value defines.
    /// </summary>
    NotDefined,
    /// <summary>
    /// Entry is currently active in time range.
    /// </summary>
    Active,
    /// <summary>
    /// Entry is currently not active in time range.
    /// </summary>
    NotActive,
    /// <summary>
    /// Entry is set deleted.
    /// </summary>
    Deleted,
    /// <summary>
    /// Entry is out of time range.
    /// </summary>
    OutOfTimeRange
  }
}

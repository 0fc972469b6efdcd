namespace Torderel.Database.PublicInterfaces.SqlServer
{
  /// <summary>
  /// Enum DatabaseProperty
  /// </summary>
  public enum DatabaseProperty
  {
    /// <summary>
    /// The files
    /// </summary>
    Files,
    /// <summary>
    /// The name
    /// </summary>
    Name,
    /// <summary>
    /// The owner
    /// </summary>
    Owner,
    /// <summary>
    /// The is read only
    /// </summary>
    IsReadOnly,
    /// <summary>
    /// The is automatic shrink on
    /// </summary>
    IsAutoShrinkOn,
    /// <summary>
    /// The is automatic close on
    /// </summary>
    IsAutoCloseOn
  }
}

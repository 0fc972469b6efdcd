namespace Torderel.Framework.Security.Authorization
{
  /// <summary>
  /// List of different policy systems
  /// </summary>
  public enum PolicySystem
  {
    /// <summary>
    /// Read from Admin property if null
    /// </summary>
    Unknown,
    /// <summary>
    /// NUKO rights
    /// </summary>
    Nuko,
    /// <summary>
    /// xacml rights
    /// </summary>
    Xacml,
    /// <summary>
    /// IAM rights
    /// </summary>
    Iam,
    /// <summary>
    /// Policy system switched of (for performance)
    /// </summary>
    Off
  }
}

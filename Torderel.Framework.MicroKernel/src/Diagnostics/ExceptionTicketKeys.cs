namespace Torderel.Framework.Diagnostics
{
  /// <summary>
  /// Contains the names of the available object keys in the application domain.
  /// </summary>
  public static class ExceptionTicketKeys
  {
    /// <summary>
    /// Readers match these literal values, not the constant names, so changing a value orphans
    /// items stored under the old text.
    /// </summary>
    public const string ExceptionTicketInformation = "ExceptionTicketInformation";

    public const string ProductName = "ProductName";

    public const string ProductVersion = "ProductVersion";

    public const string ExceptionTicketName = "ExeptionTicketName";

    public const string ComponentName = "ComponentName";
  }
}

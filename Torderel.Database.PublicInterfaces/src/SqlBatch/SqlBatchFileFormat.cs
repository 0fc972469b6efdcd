namespace Torderel.Database.PublicInterfaces.SqlBatch
{
  /// <summary>
  /// Enum SqlBatchFileFormat
  /// </summary>
  public enum SqlBatchFileFormat:short
  {
    /// <summary>
    /// The ansi
    /// </summary>
    Ansi = 0,
    /// <summary>
    /// The unicode
    /// </summary>
    Unicode = 1,
    /// <summary>
    /// The XML
    /// </summary>
    Xml = 2,
    /// <summary>
    /// The UTF8
    /// </summary>
    Utf8 = 3
  }
}

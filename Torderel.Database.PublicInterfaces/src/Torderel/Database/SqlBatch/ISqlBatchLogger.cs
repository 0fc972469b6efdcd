namespace Torderel.Database.SqlBatch
{
  /// <summary>
  /// Interface ISqlBatchLogger
  /// </summary>
  public interface ISqlBatchLogger
  {
    /// <summary>
    /// Logs the information.
    /// </summary>
    /// <param name="format">The format.</param>
    /// <param name="parameters">The parameters.</param>
    void LogInformation(string format, params object[] parameters);
  }
}

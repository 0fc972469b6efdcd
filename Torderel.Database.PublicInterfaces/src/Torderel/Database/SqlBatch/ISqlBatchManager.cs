using Torderel.Database.PublicInterfaces.SqlBatch;

namespace Torderel.Database.SqlBatch
{
  /// <summary>
  /// Interface ISqlBatchManager
  /// </summary>
  public interface ISqlBatchManager
  {
    /// <summary>
    /// Executes the SQL batch.
    /// </summary>
    /// <param name="operation">The operation.</param>
    /// <param name="progressHandler">The progress handler.</param>
    /// <returns></returns>
    SqlBatchOperationResult ExecuteSqlBatch(SqlBatchOperation operation, SqlBatchProgressHandler progressHandler);

    /// <summary>
    /// Cancels the SQL batch.
    /// </summary>
    /// <param name="operation">The operation.</param>
    void CancelSqlBatch(SqlBatchOperation operation);
  }
}

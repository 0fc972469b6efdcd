using Torderel.Database.PublicInterfaces.DataContracts;

namespace Torderel.Database.SqlBatch
{
  /// <summary>
  /// Interface ISqlBatchWorker
  /// </summary>
  public interface ISqlBatchWorker
  {
    /// <summary>
    /// Processes the request.
    /// </summary>
    /// <param name="connectionData">The connection data.</param>
    /// <param name="scriptText">The script text.</param>
    /// <param name="requestType">Type of the request.</param>
    /// <returns></returns>
    SqlBatchOperationResult ProcessRequest(GetConnectionDataResponse connectionData, string scriptText, int requestType);
  }
}

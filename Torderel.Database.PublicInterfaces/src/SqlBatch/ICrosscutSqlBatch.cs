using System.IO;
using System.Threading.Tasks;
using Torderel.Database.Conserve;
using Torderel.Database.SqlBatch;
using Torderel.Framework.ServiceBus.Crosscut;

namespace Torderel.Database.PublicInterfaces.SqlBatch
{
  /// <summary>
  /// Interface ICrosscutSqlBatch
  /// </summary>
  public interface ICrosscutSqlBatch
  {
    /// <summary>
    /// Prepares the specified operation.
    /// </summary>
    /// <param name="operation">The operation.</param>
    void Prepare(SqlBatchOperation operation);
    /// <summary>
    /// Executes this instance.
    /// </summary>
    /// <returns></returns>
    OperationResult Execute();
    /// <summary>
    /// Cleanups this instance.
    /// </summary>
    void Cleanup();
    /// <summary>
    /// Determines whether this instance is alive.
    /// </summary>
    /// <returns></returns>
    SqlBatchOperationResult IsAlive();
    /// <summary>
    /// Cancels the execution.
    /// </summary>
    /// <param name="operationCancelCommand">The operation cancel command.</param>
    /// <returns></returns>
    SqlBatchOperationResult Cancel(MsSqlBatCancel operationCancelCommand);
    /// <summary>
    /// Progresses the specified event.
    /// </summary>
    /// <param name="progressEvent">The progress event.</param>
    /// <returns></returns>
    ICrosscutSqlBatch Progress(SqlBatchProgressHandler progressEvent);
    /// <summary>
    /// Establishes the communication to the specified server.
    /// </summary>
    /// <param name="serverToSet">The server to communicate.</param>
    /// <returns></returns>
    ICrosscutSqlBatch OnServer(string serverToSet);
    /// <summary>
    /// Withes the configuration.
    /// </summary>
    /// <param name="configurationToSet">The configuration to set.</param>
    /// <returns></returns>
    ICrosscutSqlBatch WithConfiguration(CrosscutServiceAsyncConfiguration configurationToSet);
    /// <summary>
    /// Communicates the request.
    /// </summary>
    /// <param name="operationToSet">The operation to set.</param>
    /// <returns></returns>
    ICrosscutSqlBatch Request(SqlBatchOperation operationToSet);
    /// <summary>
    /// Streams the manager.
    /// </summary>
    /// <param name="streamingManager">The streaming manager.</param>
    /// <returns></returns>
    ICrosscutSqlBatch StreamManager(ISqlBatchStreamManager streamingManager);
    /// <summary>
    /// Uploads the stream.
    /// </summary>
    /// <param name="batchStream">The batch stream.</param>
    /// <returns></returns>
    ICrosscutSqlBatch UploadStream(Stream batchStream);
    /// <summary>
    /// Downloads the streams.
    /// </summary>
    /// <param name="args">The arguments.</param>
    /// <returns></returns>
    ICrosscutSqlBatch DownloadStreams(params object[] args);
    /// <summary>
    /// Prepares the operation asynchronously.
    /// </summary>
    /// <param name="configuration">The configuration.</param>
    /// <returns></returns>
    Task<OperationResult> PrepareAsync(CrosscutServiceAsyncConfiguration configuration);
  }
}

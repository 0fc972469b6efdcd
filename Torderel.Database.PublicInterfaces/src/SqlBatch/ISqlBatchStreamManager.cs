using System.IO;
using System.Threading.Tasks;

namespace Torderel.Database.PublicInterfaces.SqlBatch
{
  /// <summary>
  /// Interface for handling streams during calls
  /// between 2 server processes
  /// </summary>
  public interface ISqlBatchStreamManager
  {
    /// <summary>
    /// Uploads the transfered stream section using corresponding pipeId.
    /// </summary>
    /// <param name="server"></param>
    /// <param name="pipeId"></param>
    /// <param name="stream"></param>
    void Upload(string server, string pipeId, Stream stream);
    /// <summary>
    /// Downloads stream provided of the caller server and pipe id.
    /// </summary>
    /// <param name="server">The server.</param>
    /// <param name="pipeId">The pipe identifier.</param>
    /// <param name="target">The target.</param>
    /// <returns></returns>
    Task DownloadAsync(string server, string pipeId, Stream target);
    /// <summary>
    /// Uploads the stream using communication server information to the callee server using the corresponding pipe id.
    /// Furthermore it copies the input stream content to the output stream given by pipeId.
    /// </summary>
    /// <param name="server"></param>
    /// <param name="pipeId"></param>
    /// <param name="stream"></param>
    /// <returns></returns>
    Task UploadAsync(string server, string pipeId, Stream stream);
  }
}

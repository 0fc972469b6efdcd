using System.IO;
using System.Text;

namespace Torderel.Database.SqlBatch
{
  /// <summary>
  /// Inteface IEncodingDetector
  /// </summary>
  public interface IEncodingDetector
  {
    /// <summary>
    /// Gets the encoding from stream.
    /// </summary>
    /// <param name="stream">The stream.</param>
    /// <param name="length">The length.</param>
    /// <param name="nullSuggestsBinary">if set to <c>true</c> [null suggests binary].</param>
    /// <returns></returns>
    Encoding GetEncodingFromStream(Stream stream, long length, bool nullSuggestsBinary = true);
  }
}

#region   Using Directives

using Torderel.Framework.Collections;


#endregion

namespace Torderel.Framework.DirectStart {
  /// <summary>
  /// This interface represents a direct start client able to manage direct start candidates.
  /// </summary>
  public interface IDirectStartClient {
    /// <summary>
    /// Returns the value identified by the given dataId (TorderelClassifierDefinitions)
    /// </summary>
    /// <param name="dataId">ID of the parts of classifiers</param>
    /// <returns>the requested data</returns>
    object GetStartParameter(int dataId);
  }
}

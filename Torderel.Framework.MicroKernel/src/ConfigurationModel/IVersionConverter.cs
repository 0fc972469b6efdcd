using System;

namespace Torderel.Framework.ConfigurationModel
{
  #region IVersionConverter
  public interface IVersionConverter
  {

    #region Methods
    /// <summary>
    /// Check the matching Can method before a Transform call. The transforms return nothing, so any
    /// effect lands in protocol.
    /// </summary>
    bool CanTransformToVersion(string version);

    bool CanTransformFromVersion(string version);

    void TransformToVersion(Object protocol, string version);

    void TransformFromVersion(Object protocol, string version);
    #endregion
  }
  #endregion
}

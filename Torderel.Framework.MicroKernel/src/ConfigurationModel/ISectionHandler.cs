using System;
using System.Collections.Generic;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ConfigurationModel
{
  #region ISectionHandler
  public interface ISectionHandler
  {

    #region Methods
    #region Init

    /// <summary>
    /// Receives the section's type and both setups. Section and setup must not be null, but type
    /// carries no such annotation.
    /// </summary>
    void Init(Type type, [NotNull]ISectionSetup section, [NotNull]ISectionHandlerSetup setup);
    #endregion


    #region Serialization
    /// <summary>
    /// Deserializes the object from the given protocol and returns it as not-null, if successful adding meta infos to the metadata.
    /// </summary>
    [ContractAnnotation("protocol:null => halt")]
    object Deserialize([NotNull] object protocol, out IDictionary<string, string> metadata);

    /// <summary>
    /// Counterpart of Deserialize. It writes configObj into protocol and takes metadata as input
    /// instead of returning it.
    /// </summary>
    void Serialize([NotNull] object protocol, object configObj, IDictionary<string, string> metadata);
    #endregion
    #endregion
  }
  #endregion
}

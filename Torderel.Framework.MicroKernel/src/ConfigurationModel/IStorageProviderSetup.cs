using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ConfigurationModel
{
  #region IStorageProviderSetup
  public interface IStorageProviderSetup : IKeyedObject
  {

    #region Members
    string ImplementerTypeRef { get; set; }

    string ManagerProtocolTypeRef { get; set; }

    /// <summary>
    /// Unlike on ISectionHandlerSetup, CustomParameters carries no NotNull annotation here, so
    /// callers should allow for null.
    /// </summary>
    IKeyValueDictionary<string, object> CustomParameters
    {
      get;
    }
    #endregion
  }
  #endregion
}

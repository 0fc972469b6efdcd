using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ConfigurationModel
{
  #region ISectionHandlerSetup
  public interface ISectionHandlerSetup : IKeyedObject
  {

    #region Members
    /// <summary>
    /// Both type references are held as strings. CustomParameters is get-only and never null.
    /// </summary>
    string ImplementerTypeRef { get; set; }

    string ManagerProtocolTypeRef { get; set; }

    [NotNull]
    IKeyValueDictionary<string, object> CustomParameters
    {
      get;
    }
    #endregion
  }
  #endregion
}

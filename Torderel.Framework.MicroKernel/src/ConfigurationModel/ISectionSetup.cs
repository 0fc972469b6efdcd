using Torderel.Framework.Collections;

namespace Torderel.Framework.ConfigurationModel
{
  #region ISectionSetup
  public interface ISectionSetup : IKeyedObject
  {

    #region Members
    /// <summary>
    /// Version is read-only here and is supplied through AddSection. CustomParameters carries no
    /// NotNull annotation, unlike on ISectionHandlerSetup.
    /// </summary>
    string Version { get; }

    string SectionHandlerRef { get; set; }

    string StorageProviderRef { get; set; }

    IKeyValueDictionary<string, object> CustomParameters
    {
      get;
    }

    #endregion
  }
  #endregion
}

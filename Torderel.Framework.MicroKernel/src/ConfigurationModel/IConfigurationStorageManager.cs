using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ConfigurationModel
{
  #region IConfigurationStorageManager
  /// <summary>
  /// All three methods act on every storage of one configuration context and halt on a null
  /// context. IStorageManagement does the same work per provider setup.
  /// </summary>
  public interface IConfigurationStorageManager
  {
    #region Members
    #region Lock-Methods

    [ContractAnnotation("confContext:null => halt")]
    void ClearConfigurationContextStorages([NotNull]IConfigurationContext confContext);

    [ContractAnnotation("confContext:null => halt")]
    void LockConfigurationContextStorages([NotNull]IConfigurationContext confContext);

    [ContractAnnotation("confContext:null => halt")]
    void UnlockConfigurationContextStorages([NotNull]IConfigurationContext confContext);
    #endregion
    #endregion
  }
  #endregion
}

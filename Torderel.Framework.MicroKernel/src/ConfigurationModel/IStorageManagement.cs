using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ConfigurationModel
{
  #region IStorageManagement
  public interface IStorageManagement
  {
    #region Methods

    /// <summary>
    /// Only ClearStorage declares a halt on a null setup. In all three methods, confContext carries
    /// no annotation.
    /// </summary>
    [ContractAnnotation("setup:null => halt")]
    void ClearStorage([NotNull]IStorageProviderSetup setup, IConfigurationContext confContext);

    void LockStorage([NotNull]IStorageProviderSetup setup, IConfigurationContext confContext);

    void UnlockStorage([NotNull]IStorageProviderSetup setup, IConfigurationContext confContext);
    #endregion
  }
  #endregion
}

namespace Torderel.Framework.ConfigurationModel
{
  #region RepositoryChangeReason

  /// <summary>
  /// Passed with RepositoryChanged. If a member is added, handlers that switch on this value must
  /// cover it.
  /// </summary>
  public enum RepositoryChangeReason
  {
    SetupChanged,
    StorageChanged
  }
  #endregion
}

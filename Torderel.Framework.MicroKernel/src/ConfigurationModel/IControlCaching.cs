namespace Torderel.Framework.ConfigurationModel
{
  #region IControlCaching
  public interface IControlCaching
  {
    #region Members
    /// <summary>
    /// Read-only here. This interface gives no way to lock or unlock.
    /// </summary>
    bool IsLocked { get; }
    #endregion
  }
  #endregion
}

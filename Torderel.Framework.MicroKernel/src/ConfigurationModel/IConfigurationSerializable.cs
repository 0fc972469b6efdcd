namespace Torderel.Framework.ConfigurationModel
{
  #region IConfigurationSerializable
  public interface IConfigurationSerializable
  {

    #region Members

    /// <summary>
    /// Returns the data that represents this object in configuration. Its declared type is object,
    /// so it need not be the implementer's type.
    /// </summary>
    object GetConfigurationData();
    #endregion
  }
  #endregion
}

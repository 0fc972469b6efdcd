using Torderel.ConfigDB.Error;
using Torderel.ConfigDB.ErrorHandling.CdbErrorLowLevel;

#nullable disable
namespace Torderel.ConfigDB.BusinessLogic
{
  /// <summary>
  /// Retired feature: the constructor and every member throw a ConfigException carrying a general
  /// error, so no instance is ever produced and callers of this interface always fail.
  /// </summary>
  internal class ConfigResourceLanguageBlock : IConfigResourceLanguageBlock
  {
    /// <summary>
    /// Throws right away, whatever the arguments, so an instance is never built and the other
    /// members are only reached through code that never gets one.
    /// </summary>
    public ConfigResourceLanguageBlock(
      ConfigDBBase configdbContext,
      string extendedComponentId,
      int languageId)
    {
      CdbErrorGeneralError cdbErrorGeneralError = new CdbErrorGeneralError(this, "Diese Funktionen um ConfigResourceLanguageBlock werden mit KonfigDB.pro nicht mehr unterstützt.");
      throw new ConfigException(cdbErrorGeneralError);
    }

    /// <summary>
    /// Like every member below, this always throws; no text is looked up, stored or cleared.
    /// </summary>
    public string GetWellKnownResourceLocalizedText(
      WellKnownResourceId wellKnownResourceId,
      string moreParameters)
    {
      CdbErrorGeneralError cdbErrorGeneralError = new CdbErrorGeneralError(this, "Diese Funktionen um ConfigResourceLanguageBlock werden mit KonfigDB.pro nicht mehr unterstützt.");
      throw new ConfigException(cdbErrorGeneralError);
    }

    public IConfigWellKnownResourceField[] GetWellKnownResourceFields()
    {
      CdbErrorGeneralError cdbErrorGeneralError = new CdbErrorGeneralError(this, "Diese Funktionen um ConfigResourceLanguageBlock werden mit KonfigDB.pro nicht mehr unterstützt.");
      throw new ConfigException(cdbErrorGeneralError);
    }

    public void AddWellKnownResourceLocalizedText(
      WellKnownResourceId wellKnownResourceId,
      string moreParameters,
      string localizedText)
    {
      CdbErrorGeneralError cdbErrorGeneralError = new CdbErrorGeneralError(this, "Diese Funktionen um ConfigResourceLanguageBlock werden mit KonfigDB.pro nicht mehr unterstützt.");
      throw new ConfigException(cdbErrorGeneralError);
    }

    public void ClearWellKnownResourceLocalizedText()
    {
      CdbErrorGeneralError cdbErrorGeneralError = new CdbErrorGeneralError(this, "Diese Funktionen um ConfigResourceLanguageBlock werden mit KonfigDB.pro nicht mehr unterstützt.");
      throw new ConfigException(cdbErrorGeneralError);
    }

    public string GetAppSectionLocalizedText(
      ConfigKeySection section,
      string moreParameters,
      string keyPath,
      string entryName)
    {
      CdbErrorGeneralError cdbErrorGeneralError = new CdbErrorGeneralError(this, "Diese Funktionen um ConfigResourceLanguageBlock werden mit KonfigDB.pro nicht mehr unterstützt.");
      throw new ConfigException(cdbErrorGeneralError);
    }

    public IConfigAppSectionField[] GetAppSectionFields()
    {
      CdbErrorGeneralError cdbErrorGeneralError = new CdbErrorGeneralError(this, "Diese Funktionen um ConfigResourceLanguageBlock werden mit KonfigDB.pro nicht mehr unterstützt.");
      throw new ConfigException(cdbErrorGeneralError);
    }

    public void AddAppSectionLocalizedText(
      ConfigKeySection section,
      string moreParameters,
      string keyPath,
      string entryName,
      string localizedText)
    {
      CdbErrorGeneralError cdbErrorGeneralError = new CdbErrorGeneralError(this, "Diese Funktionen um ConfigResourceLanguageBlock werden mit KonfigDB.pro nicht mehr unterstützt.");
      throw new ConfigException(cdbErrorGeneralError);
    }

    public void ClearAppSectionLocalizedText()
    {
      CdbErrorGeneralError cdbErrorGeneralError = new CdbErrorGeneralError(this, "Diese Funktionen um ConfigResourceLanguageBlock werden mit KonfigDB.pro nicht mehr unterstützt.");
      throw new ConfigException(cdbErrorGeneralError);
    }
  }
}

/*
 * Part of the typed internal settings, holding the values of the share-info provider setting and
 * the WeldavoTrace flag.
 */
namespace Torderel.ConfigDB.InternalSettings
{
  internal partial class InternalSettingsTyped
  {
    /// <summary>Values of GtmRemoteServiceShareInfoProvider: how the shares of the server are read.</summary>
    internal static class ShareInfos
    {
      public const int UseWmi_Value0 = 0;
      public const int UseNetApi_Value1 = 1;
    }

    [ConfigSettingInfo("WeldavoTrace", false, "Tracing-Logging", "Schreibt beim Schreiben von Client-Streams in die Server-Datenbank das Environment des Aufrufers in den Trace. Default: false")]
    public bool WeldavoTrace
    {
      get
      {
        // false is passed as the default value, matching the attribute.
        return GetSettingOrDefault("WeldavoTrace", false);
      }
    }
  }
}

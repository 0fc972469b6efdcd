namespace Torderel.VGS.Data
{
   using Torderel.VGS.Core;
   
   /// <summary>
   /// The save call sends four parameters, while the read call also takes EnvironmentKey; each name
   /// must match its stored procedure's parameter, and the serialized XML goes as XMLText.
   /// </summary>
   [WriteProcedureName("TORDEREL.p_p_chl_Save_Settings")]
   [WriteProcedureParameter("XMLText", System.Data.SqlDbType.NText, VGSParameterKeys.XmlTextString)]
   [WriteProcedureParameter("DataViewKey", System.Data.SqlDbType.NVarChar, VGSParameterKeys.GridIdentifierString)]
   [WriteProcedureParameter("UserKey", System.Data.SqlDbType.NVarChar, VGSParameterKeys.UserKeyString)]
   [WriteProcedureParameter("ProfileKey", System.Data.SqlDbType.NVarChar, VGSParameterKeys.ProfileKeyString)]
   
   [ReadProcedureName("TORDEREL.p_p_chl_Select_Settings")]
   [ReadProcedureParameter("DataViewKey", System.Data.SqlDbType.NVarChar, VGSParameterKeys.GridIdentifierString)]
   [ReadProcedureParameter("UserKey", System.Data.SqlDbType.NVarChar, VGSParameterKeys.UserKeyString)]
   [ReadProcedureParameter("ProfileKey", System.Data.SqlDbType.NVarChar, VGSParameterKeys.ProfileKeyString)]
   [ReadProcedureParameter("EnvironmentKey", System.Data.SqlDbType.NVarChar, VGSParameterKeys.EnvironmentKeyString)]

   /// <summary>
   /// Das SettingsObject enthält die XML Settingsdaten für eine GridView zum Speichern in der DB
   /// </summary>
   public interface ISettingsObject
   {
      /// <summary>
      /// Der Name des environments (Poolname) der GridView
      /// </summary>
      string EnvironmentKey { get; set; }

      /// <summary>
      /// Die XML Settingsdaten für die GridView
      /// </summary>
      string SerializedGridSettings { get; set; }

      /// <summary>
      /// Die Standard-XML Settingsdaten für die GridView
      /// </summary>
      string SerializedStandardGridSettings { get; set; }

      /// <summary>
      /// Die ausgeklappten Gruppen der Gruppieren nach Spalte
      /// </summary>
      string SerializedExpandedGroupByRowsSettings { get; set; }

      /// <summary>
      /// Die Einstellungen der Gridsuche im Smartpart
      /// </summary>
      string SerializedGridSearchSmartPartSettings { get; set; }

      /// <summary>
      /// Die Einstellungen des Gotosuchfeldes im Smartpart
      /// </summary>
      string SerializedGotoSmartPartSettings { get; set; }
   }
}

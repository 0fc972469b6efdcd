namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface
{
  public enum AiCIrw_TableLfdYearAll_Col
  {
    CTIRWF_DATEFROM,
    CTIRWF_DATETO
  }
  public enum AuswFilesReadOptions
  {
    All,
    WithoutChartFxInfos,
    WithoutMakros
  }
  public enum AuswertungenFileFilter
  {
    NoFilter,
    WithMakros,
    WithoutMakros
  }
  public static class Bilanzart_Status_ID
  {
    public const int BilanzartInvalidID = -1;
  }
  public enum BranchenHgbMidiasRadio
  {
    BranchenHgbMidias_EinzelGeWerBe
  }
  public enum BranchenbrAuswahl
  {
    Branchenbr_Auswahl_Dummy_befuellt,
    Branchenbr_Auswahl_Geaendert,
    Branchenbr_Auswahl_Neu
  }
  public enum BranchenbrBilanzen
  {
    Branchenbr_Bil_Bilanzart,
    Branchenbr_Bil_EdiOrgID,
    Branchenbr_Bil_Jahr,
    Branchenbr_Bil_Monate,
    Branchenbr_Bil_Status
  }
  public enum BranchenbrDataSetTabellenEinstiege
  {
    Branchenbr_MidiasHgb_tablename,
    Branchenbr_Mitarbeiter_tablename
  }
  public enum BranchenbrMitarbeiter
  {
    Branchenbr_Mitarbeiter_Jahr,
    Branchenbr_Mitarbeiter_Monate,
    Branchenbr_Mitarbeiter_checkbox,
    Branchenbr_Mitarbeiter_max_tablesize,
    Branchenbr_Mitarbeiter_mitarbeiter_sveuerpfl,
    Branchenbr_Mitarbeiter_status
  }
  public enum BranchenbrVariablen
  {
    Branchenbr_Var_BereichIdInstanz,
    Branchenbr_Var_BereichIdMandId,
    Branchenbr_Var_HgbMidiasRepNoRadio,
    Branchenbr_Var_Mitarbeiter_checkbox_auswahl,
    Branchenbr_Variablen_tablename
  }
  public class ChartEventArgs : System.EventArgs
  {
    public dynamic Charts { get; set; }
    public dynamic ReportItem { get; set; }
  }
  public enum Checkradios
  {
    Checkbox_gechecked,
    Checkbox_nichtchecked
  }
  public static class Constants
  {
    public const string cDELIMITER = ";";
  }
  public static class DbTabelConstants
  {
    public static readonly string[] MdtZgvColNames = { "Fallnummer", "Mitgliedsnummer", "Verbund" };
    public static readonly string[] MdtAllgZgvColNames = { "Beraternummer", "Kanzleiname", "Strasse", "Ort", "Plz" };
  }
  public enum DbTableHgbMidiasAttributes
  {
    DbTableHgbMidiasAttributes_InterneObjektId
  }
  public enum EAnseUeFragenModus
  {
    Berater,
    Eigen,
    Fremd
  }
  public enum EDlgAuswahl
  {
    Yes
  }
  public enum EDlgCloseResult
  {
    BeiBefreienClosed,
    Untouched
  }
  public enum EbiErrorCode
  {
    CppttReturnsErrorMessage,
    InitCppttFailed,
    NoBranchCheckFound,
    Success,
    WrongFiscalYear
  }
  /// <summary>The columns of the IRW years' browse table: from, to, status text, with data (1|0), included (1|0).</summary>
  public enum EnumIrwBrowse
  {
    Rel_DateFrom,
    Rel_DateTo,
    Rel_Info,
    Rel_MahnModule,
    Rel_Included
  }
  public enum FromAssiKennung
  {
    ModifyAssi,
    NewAssi,
    ResumeAssi
  }
  public interface IAnseRefSysCalcService { }
  public interface IAnseRzKommService
  {
    dynamic SendRzRequest(params dynamic[] args);
  }
  public interface IAuswData
  {
    int ReportId { get; set; }
    string Title { get; set; }
  }
  /// <summary>An evaluation's charts (their titles, by index).</summary>
  public interface IAuswGrafikInfos
  {
    System.Collections.Generic.IList<string> Grafiken { get; set; }
  }
  public interface ICCManager
  {
    dynamic Dispose(params dynamic[] args);
  }
  /// <summary>Reads the chart settings a chart's settings file holds.</summary>
  public interface IChartFxReadService
  {
    Torderel.Raltevan.SystemComponents.Report.Interface.IChartFxSettings GetXmlFileSettings(string filename);
  }
  public interface IEbilanzDataService { }
  public interface IHelpExplorerWorkItem
  {
    dynamic CreateToolWindow(params dynamic[] args);
  }
  public interface IIrwBranchenwerteService
  {
    IEbilanzDataService EbilanzDataService { get; set; }
    bool ReadDatas(ICompleteCockPitData completeCockPitData);
    dynamic EbilanzResult { get; set; }
  }
  public interface IIrwDrdDataService
  {
    bool ReadDrdRueckDatas(ICompleteCockPitData completeCockPitData);
    int CheckOposTeilnahme();
  }
  /// <summary>An area of an IRW fiscal year: booked up to (yyyyMMdd), id, accounting purpose, deviating integrated end.</summary>
  public interface IIrwPeriodDataImBereich
  {
    int BereichMaxDate { get; set; }
    int BereichsId { get; set; }
    int Rechnungslegungszweck { get; set; }
    int BereichAbwIntegriertDate { get; set; }
  }
  /// <summary>The office export dialog's settings: the caller (OfficeDlgAppearenceOptions), the target list's headline, the chosen evaluations ("ReportId;chart mask;Title").</summary>
  public interface IOfficeDlgTempParams
  {
    int AufrufBertExcel { get; set; }
    string TargetHeadline { get; set; }
    System.Collections.Generic.IList<string> ListAuswertungen { get; set; }
  }
  public interface IPropertyExplorerWorkItem
  {
    dynamic CreateToolWindow(params dynamic[] args);
  }
  /// <summary>The core key of the rating and branch data (the password of their archives).</summary>
  public interface IRsCoreKeyService
  {
    System.Security.SecureString ReadRatRepKey();
    void Read();
  }
  /// <summary>The settings dialog: the pages registered with it are shown in a tree and committed on OK.</summary>
  public interface ISettingsNavigatorWorkItem
  {
    System.Collections.Generic.IList<Torderel.Raltevan.BusinessComponents.Basisdienste.Einstellungen.Interface.IAnwendungsSettingsWorkItem> AnwendungsSettingsWorkItems { get; }
    string ExplicitHelpLinkInfo { get; set; }
  }
  /// <summary>An entry of the chart choice tree: the evaluation (report id) and its chart's index (-1 the evaluation itself).</summary>
  public interface ITreeChartData
  {
    int AuswerteNummer { get; set; }
    int GrafikIndex { get; set; }
  }
  public enum IndivPropertyGreen
  {
    OneZeileBWVergleich,
    OneZeileETBasis,
    WithCopyZahl,
    WithZeile
  }
  /// <summary>The use the IRW data dialog is called for (the first appearance value; the plain dialog's default is 1).</summary>
  public enum IrwDataGenutzteEinstellungenEnumeration
  {
    IrwDatenArbeitspapier = 1,
    IrwDatenHbabelGewinnstart = 2,
    IrwDatenHbabelStart = 3
  }
  [System.Flags]
  public enum ItemSelectorOptions
  {
    None = 0,
    DisableColumnHeaders = 1,
    DisableMenu = 2,
    DisableMicroview = 4,
    DisableToolbar = 8
  }
  public enum KanzleiDatenSelect
  {
    DatenHolen = 1,
    BetreuerDaten = 2
  }
  public enum OfficeConverterReturnCode
  {
    Err_MainPDFFileCreation,
    Okay
  }
  public enum OfficeDlgAppearenceOptions
  {
    AufrufAuswertungen
  }
  public enum OfficeSystemVariante
  {
    OfficeSystemVariante_OpenXML
  }
  public enum RaltevanActionAction
  {
    dmsExportD,
    openWithoutSaveExportD,
    pdfExport,
    wordExport
  }
  public enum RaltevanActionValue
  {
    StarkeSchwachenanalyseAllGo,
    StarkeSchwachenanalyseCanceled,
    StarkeSchwachenanalyseConvertAllTabTxt,
    StarkeSchwachenanalyseFilenameProblems,
    StarkeSchwachenanalyseSomethingCouldNotBeCreated,
    StarkeSchwachenanalyseTempFileCouldNotBeCreated,
    StarkeSchwachenanalyseTheFileCouldNotBeCreated
  }
  /// <summary>Ids of IAnseFileService.GetRaltevanPath: the output folder (5) and the temp folder (3).</summary>
  public enum RaltevanPath
  {
    ArchiveRoot = 5,
    ArchiveTemp = 3
  }
  public enum RatingServiceReturnValue
  {
    BranchHasNoIndustryBenchmark,
    NonPermissableBranch,
    NonPermissableBranchWithPlz,
    UnknownBranch
  }
  public enum ReturnValue
  {
    AssiAbbruch,
    AssiFinish
  }
  public enum TabenArten
  {
    tabFragebogenfragen,
    tabGesamtProfil,
    tabMassnahmenKatalog,
    tabSonderfragen,
    tabStaerken,
    tabUnternehmen
  }
  public interface ITrendDurchPeriodInfo
  {
    int DateFrom { get; set; }
    int DateTo { get; set; }
    string HiLoKey { get; set; }
  }
}

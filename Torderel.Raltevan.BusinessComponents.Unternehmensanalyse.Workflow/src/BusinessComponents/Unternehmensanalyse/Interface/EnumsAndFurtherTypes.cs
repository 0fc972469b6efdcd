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
  /// <summary>The PowerPoint wizard's report kind (table 2 [3]): the industry report (MiDiaS) or the HGB single-company one.</summary>
  public enum BranchenHgbMidiasRadio
  {
    BranchenHgbMidias_Midias = 0,
    BranchenHgbMidias_EinzelGeWerBe = 1
  }
  /// <summary>The PowerPoint wizard's choice (table 2 [0]); 0 opens a stored report as it is.</summary>
  public enum BranchenbrAuswahl
  {
    Branchenbr_Auswahl_Neu = 1,
    Branchenbr_Auswahl_Geaendert = 2,
    Branchenbr_Auswahl_Dummy_befuellt = 3
  }
  /// <summary>Columns of the PowerPoint wizard's balance sheets (table 1).</summary>
  public enum BranchenbrBilanzen
  {
    Branchenbr_Bil_EdiOrgID = 0,
    Branchenbr_Bil_Status = 1,
    Branchenbr_Bil_Jahr = 2,
    Branchenbr_Bil_Monate = 3,
    Branchenbr_Bil_Bilanzart = 4
  }
  public enum BranchenbrDataSetTabellenEinstiege
  {
    Branchenbr_Mitarbeiter_tablename = 3,
    Branchenbr_MidiasHgb_tablename = 4
  }
  /// <summary>Columns of the PowerPoint wizard's employee rows (table 3, max_tablesize rows).</summary>
  public enum BranchenbrMitarbeiter
  {
    Branchenbr_Mitarbeiter_Jahr = 0,
    Branchenbr_Mitarbeiter_Monate = 1,
    Branchenbr_Mitarbeiter_status = 2,
    Branchenbr_Mitarbeiter_mitarbeiter_sveuerpfl = 3,
    Branchenbr_Mitarbeiter_checkbox = 4,
    Branchenbr_Mitarbeiter_max_tablesize = 5
  }
  /// <summary>
  /// Columns of the PowerPoint wizard's variables (table 2): [0] choice, [4] check code of page 1, [6] period, [7] years
  /// before, [8] report name, [9] chosen report, [10] copy the HGB template (1); Branchenbr_Variablen_tablename is the table's index.
  /// </summary>
  public enum BranchenbrVariablen
  {
    Branchenbr_Var_BereichIdInstanz = 1,
    Branchenbr_Var_BereichIdMandId = 2,
    Branchenbr_Var_HgbMidiasRepNoRadio = 3,
    Branchenbr_Var_Mitarbeiter_checkbox_auswahl = 5,
    Branchenbr_Variablen_tablename = 2
  }
  /// <summary>The charts (by index) of the package manager's report item (its ReportId: the evaluation's number as text).</summary>
  public class ChartEventArgs : System.EventArgs
  {
    public System.Collections.Generic.IDictionary<int, Torderel.Raltevan.SystemComponents.Report.Interface.IChartFxSettings> Charts { get; set; }
    public IChartReportItem ReportItem { get; set; }
  }
  /// <summary>A report of the package manager, by its id.</summary>
  public interface IChartReportItem
  {
    string ReportId { get; }
  }
  public enum Checkradios
  {
    Checkbox_nichtchecked = 0,
    Checkbox_gechecked = 1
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
  /// <summary>The columns of the PowerPoint wizard's HGB template table (table 4) its callers read: [8] the presentation's name.</summary>
  public enum DbTableHgbMidiasAttributes
  {
    DbTableHgbMidiasAttributes_InterneObjektId = 8
  }
  /// <summary>The views of the question catalogue's answers, numbered as the views (Sichtweisen) they are given in.</summary>
  public enum EAnseUeFragenModus
  {
    Eigen = 0,
    Berater = 1,
    Fremd = 2
  }
  /// <summary>Whether the message window offers a choice (Yes); 0 is the plain message.</summary>
  public enum EDlgAuswahl
  {
    Yes = 1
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
  /// <summary>The reference system's values of a period of the case: its KPIs (name and value, null without one), as the cockpit works them out.</summary>
  public interface IAnseRefSysCalcService
  {
    System.Collections.Generic.IList<System.Collections.Generic.KeyValuePair<string, decimal?>> CalcKennzahlen(int dateFrom, int dateTo);
  }
  /// <summary>Uploads to the data centre (Rechenzentrum) through the communication manager: returns the data centre's
  /// receipt number, -1 when the upload failed.</summary>
  public interface IAnseRzKommService
  {
    int SendRzRequest(Torderel.CC.Interfaces.ICCManager ccManager, string rzData);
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
    EbilanzErgebnis EbilanzResult { get; set; }
  }
  /// <summary>The outcome of reading the industry values and the industry's name.</summary>
  public class EbilanzErgebnis
  {
    public EbiErrorCode ErrorCode { get; set; }
    public string BranchenBezeichnung { get; set; }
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
  /// <summary>A column's marks, combined as flags.</summary>
  [System.Flags]
  public enum IndivPropertyGreen
  {
    OneZeileBWVergleich = 1,
    OneZeileETBasis = 2,
    WithCopyZahl = 4,
    WithZeile = 8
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
    OfficeSystemVariante_OpenXML = 1
  }
  /// <summary>The outputs of the question catalogue (its action codes: 0 Word, 1 PDF, 2 document archive, 3 print).</summary>
  public enum RaltevanActionAction
  {
    wordExport = 0,
    pdfExport = 1,
    dmsExportD = 2,
    openWithoutSaveExportD = 3
  }
  /// <summary>
  /// The results of the question catalogue's outputs: 0 done, -1 cancelled by the user, 1 no tab data; else the
  /// error numbers of its messages (30 general, 31 no temp file, 32 file not writable, 34 Word export failed).
  /// </summary>
  public enum RaltevanActionValue
  {
    StarkeSchwachenanalyseAllGo = 0,
    StarkeSchwachenanalyseCanceled = -1,
    StarkeSchwachenanalyseConvertAllTabTxt = 1,
    StarkeSchwachenanalyseSomethingCouldNotBeCreated = 30,
    StarkeSchwachenanalyseTempFileCouldNotBeCreated = 31,
    StarkeSchwachenanalyseFilenameProblems = 33,
    StarkeSchwachenanalyseTheFileCouldNotBeCreated = 34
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
    UnknownBranch,
    Ok
  }
  /// <summary>A strengths/weaknesses assistant's result in its start list (0 while it runs, as the DRS light wizard reports it).</summary>
  public enum ReturnValue
  {
    AssiFinish = 1,
    AssiAbbruch = 2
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

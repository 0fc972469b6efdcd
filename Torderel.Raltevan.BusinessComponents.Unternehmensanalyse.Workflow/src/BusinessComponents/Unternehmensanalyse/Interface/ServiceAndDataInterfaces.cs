namespace Torderel.Raltevan.BusinessComponents.Unternehmensanalyse.Interface {
  /// <summary>
  /// The periods (Zeiträume) of the analysis: keys, checks and the creation, copy, renaming and
  /// month addition of periods. Dates are ints yyyyMMdd; a period's HiLoKey joins its period set, status
  /// and version number as (set << 16) + status * 100 + version.
  /// </summary>
  public interface IAllPeriodReadService
  {
    int GetHiLoKeyFromDateAndStatus(int dateFrom, int dateTo, int status, int versionNumber);
    int CreatePeriodInWinPart(int dateFrom, int dateTo, int hiLoKey, int customizingNumber, string bezeichnung, int parentDialog);
    bool ExistPeriod(int exceptPeriod, int dateFrom, int dateTo, int hiLoKey);
    int GetNextFreeVersionnumber(int dateFrom, int dateTo, int hiLoKey);
    int RenamePeriodsInWinPart(string periods, string bezeichnung);
    int DateFormattedToNumber(string date);
    int GetHiLoKeyFromStrings(string level, string version, string periodSet);
    /// <summary>"1" when all the periods ("from,to,HiLoKey;" each) exist, else a flag (1|0) per period, comma-separated.</summary>
    Torderel.Raltevan.Interface.RaltevanServiceResultValueBase<string> ExistPeriods(int zmsdId, string periods);
    /// <summary>The fiscal years of the accounting starting within the limits (yyyyMMdd; -1: no limit); table 0 from, to (texts yyyyMMdd), ...</summary>
    Torderel.Raltevan.Interface.RaltevanServiceResultValueBase<System.Data.DataSet> GetAllIrwYears(int dateFrom, int dateTo);
    string GetMonthAddtionAutomaticDatasForAddition(System.Data.DataSet dataSource, int dateFrom, int dateTo, int monthCount);
    int DoMonthAddtionAutomatic(string target, string dateFrom, string dateTo, int version, string bezeichnung, bool option, bool overwrite);
    int DoMonthAddtionIndividual(string target, string months, string bezeichnung, bool overwrite);
    string GetDateAsString(string date);
    string GetAnseStatusTextFromStatus(string status);
    System.Data.DataSet GetMonthAdditionDataSet();
    int CreateCopyPeriodInWinPart(int sourceDateFrom, int sourceDateTo, int sourceHiLoKey, int dateFrom, int dateTo, int hiLoKey, int abrStatus, string bezeichnung, int mode, int setToValue);
    string GetMonthAddtionindividualDatasForAddition(System.Data.DataSet dataSource, ref int result);
  }
  /// <summary>The evaluations the office documents can hold (a tree of folders and evaluations) with their charts.</summary>
  public interface IAllReportInitsService
  {
    Torderel.Raltevan.Interface.RaltevanServiceResultValueBase<IAuswSteInfo> GetFileInfos(AuswFilesReadOptions readOptions, AuswertungenFileFilter fileFilter);
  }
  /// <summary>One stored document of the analysis' file store: its file name, Office variant (0 legacy, 1 Open XML) and reference position.</summary>
  public interface IAnseFileData
  {
    int OfficeVariante { get; set; }
    int Referenzposition { get; set; }
    string Dateiname { get; set; }
  }
  /// <summary>
  /// The analysis' file store (the documents of the assistants kept in the database) and the working folders the
  /// documents are read into. A file description ("fileInfos") is the record
  /// "0;case;kennung;reference;officeVariant;yyyymmdd;hhmm;extension;file name" closed by "?" (or ";").
  /// </summary>
  public interface IAnseFileService
  {
    System.Collections.Generic.IList<IAnseFileData> ReadFromDb(Assistent assistent, string path, OfficeFileKennung kennung, int fallnummer = 0);
    string GetRaltevanPath(int pathId);
    void DeleteAllEntries(Assistent assistent, int fallnummer = 0);
    void DeleteAllEntries(Assistent assistent, string filename);
    void InitDirectories(Assistent assistent, int fallnummer = 0);
    System.Collections.Generic.IList<IAnseFileData> PrepareAssistentenBrowsing(Assistent assistent, bool returnList = true, int fallnummer = 0);
    bool DeleteSingleFile(string fileInfos, bool matchReference);
    void DeleteSingleEntry(string fullFilename);
    void DeleteOverridePowerPointByNewName(string filename);
    int IsFileLocked(System.IO.FileInfo file);
    void AktualisiereCrefo(string directory, string filename);
    IAnseFileData ReadBechreibungsDatei(int fallnummer, string filename);
    void DeleteOldBechreibungsDateiIfExists(int fallnummer, string filenameWithoutExtension);
    bool WriteSingleFileToDb(Assistent assistentenart, string fileInfos, OfficeFileKennung kennung, string otherPath, int fallnummer, out int retvalue, bool overwrite);
    bool WriteSingleFileToDb(Assistent assistentenart, string fileInfos, OfficeFileKennung kennung, string otherPath, int fallnummer, bool overwrite);
  }
  /// <summary>
  /// The analysis settings (Extras / Einstellungen): key figures of the ABC and the success
  /// analysis (three limits each), the evaluation data, the percentage change, the actual values
  /// and the messages.
  /// </summary>
  public interface IAnseSettingsService
  {
    Torderel.Raltevan.Interface.RaltevanServiceResultValueBase<System.Collections.Generic.IList<decimal>> GetKbAbcEinst();
    void SetKbAbcEinst(System.Collections.Generic.IList<decimal> settings);
    Torderel.Raltevan.Interface.RaltevanServiceResultValueBase<System.Collections.Generic.IList<int>> GetAuswDataEinst();
    void SetAuswDataEinst(System.Collections.Generic.IList<int> settings);
    Torderel.Raltevan.Interface.RaltevanServiceResultValueBase<IBwaStammdaten> GetBwaEinst();
    void SetBwaEinst(IBwaStammdaten settings);
    void SetProzChangeValues(int value);
    Torderel.Raltevan.Interface.RaltevanServiceResultValueBase<int> GetProzChangeValues();
    /// <summary>The actualization setting packed: tens the check box (1|0), units the radio choice.</summary>
    void SetActualValues(int value);
    /// <summary>The number of accounts of the client's accounting.</summary>
    int CheckAccountsCount();
    /// <summary>Radio choice and check box (1|0) of the actualization.</summary>
    Torderel.Raltevan.Interface.RaltevanServiceResultValueBase<System.Collections.Generic.IList<int>> GetActualValues();
    Torderel.Raltevan.Interface.RaltevanServiceResultValueBase<System.Collections.Generic.IList<decimal>> GetKbErfolgEinst();
    void SetKbErfolgEinst(System.Collections.Generic.IList<decimal> settings);
    void SetMeldungsValues(System.Collections.Generic.IList<bool> values);
    Torderel.Raltevan.Interface.RaltevanServiceResultValueBase<System.Collections.Generic.IList<bool>> GetMeldungsValues();
  }
  /// <summary>The evaluations: their tree (items' Data is IAuswData), their charts by report id, the helpers on them.</summary>
  public interface IAuswSteInfo
  {
    IAuswSteContentVerwaltung AuswSteContentVerwaltung { get; set; }
    System.Collections.Generic.IDictionary<int, IAuswGrafikInfos> DictAuswGrafikInfos { get; set; }
    IAuswertungsHelper AuswertungsHelper { get; set; }
    Torderel.Framework.Collections.HierarchicalCollection AuswerteTreeParent { get; set; }
  }
  /// <summary>The evaluations' numbers.</summary>
  public interface IAuswSteContentVerwaltung
  {
    /// <summary>The evaluation number of the report id (-1 when there is none).</summary>
    int FindAuswerteNummer(int reportId);
  }
  public interface IAuswertungsHelper
  {
    /// <summary>How many years the evaluation's category shows.</summary>
    int MatchKategorieToCountOfYears(int reportId);
  }
  /// <summary>
  /// The BWA settings: which BWA of the accounting the analysis takes (radio: 0 form 01, 1 form 04, 2 form 07,
  /// 3 a manual one), the choice in each form's list, a check box and a text; the lists' contents come from the
  /// accounting's BWA master data.
  /// </summary>
  public interface IBwaStammdaten
  {
    IBwaStammdaten Clone();
    int RadioSelectedIndex { get; set; }
    bool CheckBoxSelection { get; set; }
    string TextBoxText { get; set; }
    string ComboBoxBwa01Selection { get; set; }
    string ComboBoxBwa04Selection { get; set; }
    string ComboBoxBwa07Selection { get; set; }
    string ComboBoxManuellSelection { get; set; }
    System.Collections.Generic.IList<string> ComboBoxBwa01Content { get; }
    System.Collections.Generic.IList<string> ComboBoxBwa04Content { get; }
    System.Collections.Generic.IList<string> ComboBoxBwa07Content { get; }
    System.Collections.Generic.IList<string> ComboBoxManuellContent { get; }
    bool BwaStammdatenActComboContentIsEqual(IBwaStammdaten other);
    /// <summary>The choices (radio, check box, text, the four lists' selections) as texts.</summary>
    System.Collections.Generic.IList<string> BwaStammdatenSelected { get; }
    bool BwaStammdatenSelectedIsEqual(System.Collections.Generic.IList<string> selected);
    void CopyBwaContent(IBwaStammdaten source);
  }
  /// <summary>The charts an evaluation offers for a number of years, and their entries in the chart choice tree.</summary>
  public interface IChartFxVorschauService
  {
    Torderel.Raltevan.Interface.RaltevanServiceResultValueBase<System.Collections.Generic.Dictionary<int, Torderel.Raltevan.SystemComponents.Report.Interface.IChartFxSettings>> GetChartsForAuswertung(IAuswGrafikInfos grafikInfos, int countOfYears);
    void CreateNewGrafikTreeEntry(Torderel.Framework.Collections.HierarchicalCollection parent, Torderel.Framework.Collections.HierarchicalCollection checkedBefore, IAuswData auswData, System.Collections.Generic.Dictionary<int, Torderel.Raltevan.SystemComponents.Report.Interface.IChartFxSettings> charts);
  }
  /// <summary>Data and calculation of the KPI cockpit (Kennzahlencockpit) of the analysis.</summary>
  public interface ICockPitDatenService
  {
    string GetKopfFussValues();
    void InformCockpitTerminated();
    Torderel.Raltevan.Interface.RaltevanServiceResultValueBase<ICompleteCockPitData> GetDatas(string planPrognoseInfos, Torderel.Framework.ServiceModel.ServiceCollection services);
    System.Collections.Generic.IList<string> GetKopfDotPfade();
    string DoCockpitTestCalc(string planPrognoseInfos, Torderel.Raltevan.SystemComponents.Cockpit.Interface.CockpitDataSources dataSources);
    void UpdateIstEndChangedCalc(int dateOfIstEnd, ICompleteCockPitData data);
    void LoadPlanCalc(int indexOfPlanfall, ICompleteCockPitData data);
  }
  /// <summary>The cockpit's complete data object: the calculated values (CockpitDataSources) and the start-up facts.</summary>
  public interface ICompleteCockPitData
  {
    Torderel.Raltevan.SystemComponents.Cockpit.Interface.CockpitDataSources CockpitDataSources { get; set; }
    int WordVersion { get; set; }
    string UserAusgabePath { get; set; }
    string RaltevanTempPath { get; set; }
    System.Collections.Generic.IList<string> ListPlanfaelle { get; set; }
    int ErrorNumber { get; set; }
    int IsDeveloperMode { get; set; }
    bool IsPrognoseIncluded { get; set; }
    bool IsPlanIncluded { get; set; }
    int IstMaxCompanySize { get; set; }
    int ErrorNumberPlanPrognoseUpdate { get; set; }
    string AnseInstallationPath { get; set; }
  }
  /// <summary>
  /// The documents of the "delete documents" dialog, one table per tab (0 presentations ... 11 others): columns
  /// Col_1 name, Col_2 date, Col_3 stored id (-1 a file only), Col_4 case, Col_Selected (1 marked), Col_6 kind,
  /// Col_7 stored file name, Col_8 Office variant.
  /// </summary>
  public interface IDocsDeleteDlgService
  {
    string GetRaltevanAusgabePath();
    int IsFileLocked(System.IO.FileInfo file);
    void DeleteFilesInFolder();
    System.Data.DataTable GetDocuments(int tab);
    string GetRaltevanTempDocDeletePath();
    int DeleteDocuments(System.Data.DataTable documents, int tab, bool deleteFromFileSystem);
  }
  /// <summary>The question catalogue of a company (zmsd id) in a case: the catalogue per view with its answers, the tabs, the working folders.</summary>
  public interface IDrsLightAllData
  {
    System.Collections.Generic.IList<ITabsTableInfos> ListTabsTableInfo { get; set; }
    void ErmittleTabenForTreeItem(int knotenId, System.Collections.Generic.IList<ITabsTableInfos> tabs);
    System.Collections.Generic.IDictionary<short, IFragenIdHierarchie> DictCalcRootItem { get; set; }
    Sichtweisen SichtweiseStart { get; set; }
    string ResourceNotAnswered { get; set; }
    string ResourceTextEigen { get; set; }
    string ResourceTextBerater { get; set; }
    string ResourceTextFremd { get; set; }
    string RaltevanTempOpenDocsPath210 { get; set; }
    string RaltevanTempAusgabePath210 { get; set; }
    int ZmsdId { get; set; }
    int Fallnummer { get; set; }
    string EnvironmentApplicationDataRaltevanFolder { get; set; }
    string CompPath210 { get; set; }
    System.Collections.Generic.IDictionary<int, short> DictUserStartTaben { get; set; }
    string RaltevanAusgabePath { get; set; }
    string RaltevanTempPath { get; set; }
  }
  /// <summary>
  /// The success comparison over time (Erfolgszeitvergleich): the income statement of the analysis' periods side by
  /// side, in the standard positions (midiAs) or account by account (individual), with the plan periods (budget) or
  /// without, shown in tabs (tables of values, changes, chart).
  /// </summary>
  public interface IErfolgZeitvergleichBusinessDataService
  {
    IErfolgZeitvergleichGrid GetErfolgZeitvergleichGridDesignData();
    /// <summary>Ends the comparison's data (the last tab was closed).</summary>
    void TerminateWinData();
    IErfolgZeitvergleichTab GeterfolgZeitvergleichTabsDesignData();
    void MakeKontenaufspaltung(int perNummer, int varianznummer, bool midias);
    void ToWordPdfPrintDokorg(int forwhat, int aktiveSubTab, int tabenNummer, string pdfFilename, bool individuell);
    /// <summary>The comparison's values; null with an error text "kind|text" (2: a message) when there is nothing to compare.</summary>
    IErfolgZeitvergleichData GetErfolgZeitvergleichData(bool individuell, bool withBudget, IErfolgZeitvergleichGrid gridInfos, out string errormsg);
  }
  /// <summary>The comparison's values: a table per tab (table name = the tab's number); first column the line, then one per period.</summary>
  public interface IErfolgZeitvergleichData
  {
    string GrafikInfoFilename { get; set; }
    System.Data.DataSet Tabellen { get; }
  }
  /// <summary>The grid's design: the standard positions (lines of the midiAs view) and the number format.</summary>
  public interface IErfolgZeitvergleichGrid
  {
    System.Collections.Generic.IList<string> Positionen { get; }
    string Zahlenformat { get; }
  }
  /// <summary>The tabs of the comparison.</summary>
  public interface IErfolgZeitvergleichTab
  {
    System.Collections.Generic.IList<IErfolgZeitvergleichTabInfo> Tabs { get; }
  }
  /// <summary>A tab: its number, title and the number of its chosen sub tab.</summary>
  public interface IErfolgZeitvergleichTabInfo
  {
    int Nummer { get; }
    string Titel { get; }
    int SelectedTabNummer { get; set; }
  }
  /// <summary>
  /// Data of the "new case" dialog: the start values (one row of eight columns: balance year,
  /// client name, client (Mandant) number as text, client organisation number, main type,
  /// case number, whether the notes are put out, case text) and the creation of the case.
  /// </summary>
  public interface IFallNeuDataService
  {
    Torderel.Raltevan.Interface.RaltevanServiceResultValueBase<System.Data.DataSet> GetDatas();

    /// <summary>Creates the case; returns an error text, empty when the case was created.</summary>
    string ResultsToWin(int bilanzjahr, int mandant, int klient, string klientName);
  }
  /// <summary>A question (or group) of the catalogue with its answer in one view: grade and texts; the children below it.</summary>
  public interface IFragenIdHierarchie
  {
    decimal? Note { get; set; }
    string ErlaeuterungsText { get; set; }
    string BegruendungText { get; set; }
    string MassnahmeText { get; set; }
    string FragenId { get; set; }
    System.Collections.Generic.IList<IFragenIdHierarchie> Children { get; set; }
    string Texte { get; set; }
    IFragenIdHierarchie FindItemByFragenid(string fragenId);
  }
  /// <summary>The mode of the message window (with a choice or not) and the choice it was closed with.</summary>
  public interface IHtmlErrorMsgService
  {
    void SetDlgCloseResult(int closeResult);
    int GetDlgAuswahl();
  }
  /// <summary>
  /// The individual analysis' settings (columns with their periods) of the case and its templates (Vorlagen). A
  /// settings string is "T0 year,template name|;;;|" and per column "Berater,Mandant,Vergleichsart,from,to,HiLoKey,
  /// compare from,compare to,compare HiLoKey,percent basis,trend periods (from|to|HiLoKey@...) or -1;".
  /// </summary>
  public interface IIndivHtmlService
  {
    void SaveSettings(string settings);
    Torderel.Raltevan.Interface.RaltevanServiceResultValueBase<IIndivSettings> GetDbEinstellungen();
    System.Data.DataTable GetAllVorlagenNames();
    string GetProzentBasisValue(string nummer);
    string GetMandantValue(string mandantenTransferInfo);
    int GetBmIdFromBeraterMandant(int berater, int mandant);
    void RefSysDelete();
    bool ImportVorlage(string settings);
    Torderel.Raltevan.Interface.RaltevanServiceResultValueBase<IIndivSettings> GetVorlageDbEinstellung(int fallId, bool preview);
    bool RenameVorlage(string fallIdAndName);
    bool DeleteVorlage(string fallId);
    bool CheckVorlagenUebernahme(IIndivSettings settings);
  }
  /// <summary>The months of the stored periods, offered for an individual column's own choice of periods.</summary>
  public interface IIndivPeriodChoosingService
  {
    Torderel.Raltevan.Interface.RaltevanServiceResultValueBase<System.Data.DataSet> GetYearMonthSplittet(bool nurGanzeJahre, int zmsdId);
  }
  /// <summary>
  /// The individual analysis' settings: its columns, the T0 year, the template's name and id (0: the case's own
  /// settings), the client (BmId) and whether a template's preview is needed; changed against the data it was loaded
  /// with (CloneStartUpData hands that data to another settings object's CopyStartUpData).
  /// </summary>
  public interface IIndivSettings
  {
    System.Collections.Generic.IList<ISpaltenSettings> Spaltensettings { get; set; }
    string Vorlagenname { get; set; }
    int T0Jahr { get; set; }
    bool HasChanged();
    int NewT0Jahr { get; set; }
    int FallId { get; set; }
    int BmId { get; set; }
    void CopyStartUpData(string startUpData);
    string CloneStartUpData();
    bool VorschauNecassery { get; set; }
  }
  /// <summary>The BWA master data of the client's accounting (IRW).</summary>
  public interface IIrwBwaService
  {
    /// <summary>A copy of the settings with the lists' contents as the accounting has them now.</summary>
    Torderel.Raltevan.Interface.RaltevanServiceResultValueBase<IBwaStammdaten> GetBwaStammdaten(IBwaStammdaten settings);
  }
  /// <summary>A fiscal year of the accounting (IRW) as the company analysis takes it over; dates are yyyyMMdd.</summary>
  public interface IIrwPeriodData
  {
    int AnzahlBereiche { get; set; }
    int RechnungslegungszweckFest { get; set; }
    System.Collections.Generic.IList<IIrwPeriodDataImBereich> ListBereichsDaten { get; set; }
    int DateTo { get; set; }
    int DateFrom { get; set; }
    /// <summary>1 current, 0 taken over, -1 outdated, -2 not checked.</summary>
    int Actuality { get; set; }
    string Currency { get; set; }
    int JaBearbForm { get; set; }
    int WjBegChanged { get; set; }
    int GesellschafterAttributBucher { get; set; }
    bool Enabled { get; set; }
  }
  /// <summary>The fiscal years of the accounting (IRW) and their take-over into the analysis' periods.</summary>
  public interface IIrwPeriodDataService
  {
    Torderel.Raltevan.Interface.RaltevanServiceResultValueBase<System.Collections.Generic.IList<IIrwPeriodData>> GetDatasWithLimits(System.Collections.Generic.IList<int> wjBeginnList);
    /// <summary>Takes the fiscal years of the XML over; the location of a protocol of the years not taken, empty when all were.</summary>
    string ResultsToWin(string xml, int dialog, int limitDateFrom, int profitTransfer);
    Torderel.Raltevan.Interface.RaltevanServiceResultValueBase<System.Collections.Generic.IList<IIrwPeriodData>> GetDatas();
    /// <summary>The state of the fiscal years beginning from dateFrom to dateTo: "begin,1 current|0 not,1,timestamp" each, ";"-separated.</summary>
    string CheckTimestamps(int dateFrom, int dateTo);
  }
  /// <summary>The office export dialog's settings (who calls it, the target list's headline) and the hand-over of the chosen evaluations.</summary>
  public interface IOfficeDlgTempService
  {
    Torderel.Raltevan.Interface.RaltevanServiceResultValueBase<IOfficeDlgTempParams> GetOfficeDlgEinstellungen();
    void ResultsToWin(IOfficeDlgTempParams tempParams);
  }
  /// <summary>
  /// A column of the individual analysis: its client (ZmsdId, Berater, Mandant, name, type, BmId), kind of comparison
  /// (0 none, 1 actual, 2 compared, 3/4 trend), periods (yyyyMMdd, HiLoKey), percent basis (variable and its text),
  /// own periods (trend or average) and marks; SpalteOk is "" when complete, else the text key of what is missing.
  /// </summary>
  public interface ISpaltenSettings
  {
    int Vergleichsart { get; set; }
    string SpalteOk();
    int DatumVonActual { get; set; }
    int DatumVonVergleich { get; set; }
    int Spaltennummer { get; set; }
    int ZmsdId { get; set; }
    int HiLoKeyActual { get; set; }
    int DatumBisActual { get; set; }
    int HiLoKeyVergleich { get; set; }
    int DatumBisVergleich { get; set; }
    int ProzentVariable { get; set; }
    int Berater { get; set; }
    int Mandant { get; set; }
    string ProzentVariableText { get; set; }
    string MandantenTransferInfo { get; set; }
    string MandantName { get; set; }
    string MandantTyp { get; set; }
    int BmId { get; set; }
    int PeriodChooseInfo { get; set; }
    int TrendDurchId { get; set; }
    IndivPropertyGreen PropertyGreen { get; set; }
    System.Collections.Generic.IList<ITrendDurchPeriodInfo> TrendDurchsettings { get; set; }
  }
  /// <summary>The standard reports of an evaluation kind (table 0: name, chosen (1|0), number; table 1: add a manual document) and their output.</summary>
  public interface IStdReportService
  {
    Torderel.Raltevan.Interface.RaltevanServiceResultValueBase<System.Data.DataSet> GetAllReports(int auswertungsart, int excel);
    void ResultsToWin(string results);
  }
  /// <summary>A tab of the question catalogue: its kind, rank, question and (for a question) the question's description and answer grades.</summary>
  public interface ITabsTableInfos
  {
    short ActChoosedSichtweiseQualitativ { get; set; }
    TabenArten KindOfTab { get; set; }
    int Rang { get; set; }
    short AusgabeChoosedRisks { get; set; }
    string FragenId { get; set; }
    IQualitativInfos QualitativInfos { get; set; }
  }
  /// <summary>The description of a qualitative question and its answer grades (index = grade).</summary>
  public interface IQualitativInfos
  {
    string DimensionText { get; set; }
    string BereichText { get; set; }
    string RisikoText { get; set; }
    string IndikatorText { get; set; }
    string FrageText { get; set; }
    string Hypothese { get; set; }
    int Abstufungen { get; set; }
    string Bezug { get; set; }
    System.Collections.Generic.IList<IQualityRadioValue> ListQualityRadioValues { get; set; }
  }
  /// <summary>An answer grade: short and long text.</summary>
  public interface IQualityRadioValue
  {
    string KurzText { get; set; }
    string LangText { get; set; }
  }
  /// <summary>The reports wizard's data set (the existing reports, periods, choice, templates, chapters) and the report it writes.</summary>
  public interface IWizardBerichteService
  {
    void InitValues();
    System.Data.DataSet GetValuesForWizardPages(System.Collections.Generic.IList<IAnseFileData> listVorlagen, System.Collections.Generic.IList<IAnseFileData> listBerichtsvorlagen);
    string GetProtocolPeriods(System.Data.DataSet dataSet);
    void UpdatePeriods(System.Data.DataSet dataSet);
    bool SetValuesFromWizardPages(System.Data.DataSet dataSet, out string filename);
  }
  /// <summary>
  /// The PowerPoint wizard's data: table 0 the stored reports (Col_Selected, Dateiname, Referenzposition, OfficeVariante),
  /// table 1 the balance sheets (BranchenbrBilanzen), table 2 the variables (BranchenbrVariablen), table 3 the employees of
  /// up to five years (BranchenbrMitarbeiter), table 4 the HGB template (DbTableHgbMidiasAttributes: [0] name, [1] folder,
  /// [3] file, [8] the presentation's name).
  /// </summary>
  public interface IWizardPowerPointService
  {
    void InitValues();
    System.Data.DataSet GetValuesForWizardPages(System.Collections.Generic.IList<IAnseFileData> storedReports);
    void UpdatePeriods(System.Data.DataSet dataSet);
    void SetCancelValueForWizardPages();
    void SwitchHgbMidiasPeriods(System.Data.DataSet dataSet);
    void GetEmployeesFromDatenbank(System.Data.DataSet dataSet);
    void WriteRefSysInfosForHgbPresentation(IAnseRefSysCalcService refSysCalcService, System.Data.DataSet dataSet);
    /// <summary>Keeps the employees; unless cancel, writes the presentation and hands back its file store description (or a stored report's name).</summary>
    bool SetValuesFromWizardPages(System.Data.DataSet dataSet, bool cancel, out string logFilename);
  }
  /// <summary>
  /// The rating report wizard's data (table 0 the stored reports, 1 the balance sheets of the case, 2 the one row of
  /// entries, 3 the bank, 4 the five years with their employees), its checks, the data preview and the XBRL upload.
  /// </summary>
  public interface IWizardRatRepService
  {
    RatingServiceReturnValue CheckBranche(string branche);
    void SetCancelValueForWizardPages();
    void GetEmployeesFromDatenbank(System.Data.DataSet dataSet);
    void FillRatRepUploadedYear(System.Data.DataSet dataSet);
    string CalcYears(System.Data.DataSet dataSet);
    int CheckXmlOnError();
    string GetDefaultnameRatingreport();
    void InitValues();
    System.Data.DataSet GetValuesForWizardPages(System.Collections.Generic.IList<IAnseFileData> browsedFiles);
    string GetProtocolPeriods(System.Data.DataSet dataSet);
    void UpdatePeriods(System.Data.DataSet dataSet);
    string UploadXbrl();
    bool SetValuesFromWizardPages(System.Data.DataSet dataSet, bool cancel, out string anseDbKey);
  }
  /// <summary>
  /// The SimTool wizard's data: table 0 the stored simulations (Col_Selected, Dateiname, Referenzposition, OfficeVariante),
  /// table 1 the periods (text, from, to, HiLoKey; newest first), table 2 one row: [0] choice (1 new simulation, 2 a stored
  /// one, 3 comparison), [1] check code of the choice (0 fine), [2] number of stored simulations, [3] the period (row of
  /// table 1, -1 none), [4] years before, [5] status, [6] the new simulation's name; table 3 the stored simulations to compare with.
  /// </summary>
  public interface IWizardSimToolService
  {
    void InitValues();
    System.Data.DataSet GetValuesForWizardPages(System.Collections.Generic.IList<IAnseFileData> storedFiles);
    void UpdatePeriods(System.Data.DataSet dataSet);
    /// <summary>Writes a new simulation (or takes the chosen one) and hands back the file store's description or name of it.</summary>
    bool SetValuesFromWizardPages(System.Data.DataSet dataSet, out string path);
  }
  /// <summary>
  /// The strengths/weaknesses analysis (DRS light) and its question catalogue (component W0000210): the chosen view
  /// (Sichtweise) per case and company (zmsd id), the answers per catalogue node, the files attached to questions,
  /// the catalogue data the question catalogue shows and puts into Word.
  /// </summary>
  public interface IWizardStarkSchwachService
  {
    void DeleteCompleteStarkSchwachDataForFall(int fallnummer);
    short GetSichtweiseFromDb(int fallnummer, int zmsdId);
    bool TransformAccessToMsSql(int fallnummer, int zmsdId, short sichtweiseAlt, string quellVerzeichnis);
    bool WriteSichtweiseToDb(int fallnummer, int zmsdId, short sichtweise);
    System.Data.DataSet GetValuesForWizardPages(System.Collections.Generic.IList<IAnseFileData> browsedFiles, int sichtweise);
    System.Collections.Generic.IList<string> CopyOpenedDocs(string openDocsPath, string ausgabePath, System.Collections.Generic.IList<string> filesToRestore);
    bool WriteAllFilesFromDiscToDb(int fallnummer, int zmsdId, string zipFile, Sichtweisen sichtweise);
    IDrsLightAllData GetDatas(int zmsdId, int knotenId, string progPath);
    int WriteFileInfoDataToDb(int fallnummer, int zmsdId, string fragenId, Sichtweisen sichtweise, int refId, string ausgabePath, System.Data.DataTable files);
    void DeleteDrsFallDataSichtFile(int zmsdId, int fallnummer, Sichtweisen sichtweise);
    System.Collections.Generic.IList<string> GetFileDataFromDb(int knotenId);
    bool ReadAllFilesFromDbToDisc(int fallnummer, int zmsdId, Sichtweisen sichtweise, string ausgabePath);
    void WriteDataToDb(int fallnummer, int zmsdId, int knotenId, string calcValue, string calcValue2, short sichtweise, short actCalc);
    string GetKopfFussValues();
    System.Collections.Generic.IList<string> GetKopfDotPfade();
    string GetAusgabePath();
    bool SetValuesFromWizardPages(System.Data.DataSet dataSet, out string validationMessage);
  }
  /// <summary>The company report (Urep) wizard's data set (existing reports, periods, settings, templates) and the report it writes.</summary>
  public interface IWizardUrepService
  {
    void InitValues();
    System.Data.DataSet GetValuesForWizardPages(System.Collections.Generic.IList<IAnseFileData> anseFileData);
    string GetProtocolPeriods(System.Data.DataSet dataSet);
    void UpdatePeriods(System.Data.DataSet dataSet);
    void SetCancelValueForWizardPages();
    bool SetValuesFromWizardPages(System.Data.DataSet dataSet, out string entityName);
  }
  /// <summary>
  /// The Zgv wizard's data (annual figures as XBRL to a rating group's data centre): table 0 the periods (newest first:
  /// [0] chosen 1|0, [1] text, [2] from, [3] to as yyyyMMdd, [4] HiLoKey); table 1 one row: [0] the chosen period (row of table 0, -1 none), [1] years before,
  /// [2] client, [3] street, [4] company name, [5] town, [6] postcode, [7] the data view (HTML), [8] the XBRL file name,
  /// [9] whose office data (KanzleiDatenSelect); table 2 the group data (DbTabelConstants.MdtZgvColNames[1..]: member
  /// number, group 1..5 as Int16); table 3 the office data (MdtAllgZgvColNames: advisor number, name, street, town, postcode);
  /// table 4 the case's last upload (from, to, file, group, member number, time), empty before the first.
  /// </summary>
  public interface IWizardZgvService
  {
    void InitValues();
    System.Data.DataSet GetValuesForWizardPages();
    void UpdatePeriods(System.Data.DataSet dataSet);
    /// <summary>"advisor|client|version" of the accounting data, empty when unknown.</summary>
    string GetFibuBeraterMdtVersion();
    bool SaveSendeDaten(int dateFrom, int dateTo, string xmlName, string verbundName, string verbundMitglieds);
    bool SaveDlgDbDaten(System.Data.DataSet dataSet);
    /// <summary>0 when the XBRL file written last is there and well formed, else an error state (228).</summary>
    int CheckXmlOnError();
    void UpdateKanzleiDaten(System.Data.DataSet dataSet);
    int CreateHtmlFile(System.Data.DataSet dataSet, out string fileErrorName);
  }
  /// <summary>The XBRL export wizard's data (table 0 the periods, table 1 the settings row) and the export.</summary>
  public interface IWizardXbrlExportService
  {
    void InitValues();
    System.Data.DataSet GetValuesForWizardPages();
    void UpdatePeriods(System.Data.DataSet dataSet);
    /// <summary>"code;parameter", code 0 when the export may go on.</summary>
    string CheckXbrlPeriods();
    int CreateHtmlFile(System.Data.DataSet dataSet, out string filename);
  }
  /// <summary>
  /// The periods offered for the own analyses in Excel: table 0 (from, to, status, version as texts, name, chosen (1|0),
  /// from, to as yyyyMMdd, version), table 1 the start parameter.
  /// </summary>
  public interface IOwnAnalysesExcelService
  {
    void UpdateBrowsingDataTable(System.Data.DataTable periods);
    Torderel.Raltevan.Interface.RaltevanServiceResultValueBase<System.Data.DataSet> GetAllExcelPeriodsAtStartup(string chosenPeriods);
  }
  /// <summary>
  /// The views of the strength/weakness analysis: the depth (compact, middle, extended) and, on
  /// the same values, whose answers are shown (own, consultant's, external). Erweitert is the
  /// highest stored value.
  /// </summary>
  public enum Sichtweisen
  {
    Kompakt = 0,
    Mittel = 1,
    Erweitert = 2,
    Eigen = Kompakt,
    Berater = Mittel,
    Fremd = Erweitert
  }
  public enum OfficeFileKennung
  {
    AnseMitwirkungsberichte,
    AnseVorlagenberichte,
    Praesentation,
    Simulation,
    Komplettdatei,
    BranchenabgleichAnwender,
    BranchenabgleichSchulung,
    BranchenabgleichDWG,
    WertenachweisBP,
    KundenkontakteExcel,
    Starkschwach,
    Beschreibung,
    StarkschwachDossier,
    None,
    DataImport,
    StarkschwachProzessanalyse,
    StarkSchwachZip,
    DRSLIGHTRATING_PARAMETER,
    Assistent_OfficeFileKennung_OfficeEingabevariante,
    Export,
    SimTool,
    UREPVORLAGE
  }
  public enum Assistent
  {
    BerichteWizard,
    BerichtsvorlagenWizard,
    WertenachweisBP,
    BranchenabgleichAnwender,
    BranchenabgleichSchulung,
    BranchenabgleichDWG,
    BranchenreportAnwender,
    PowerPoint,
    Simulationstool,
    /// <summary>12: the flow code StdReportDlg hands over for its Excel workbook (Anse.xlsx).</summary>
    Kundenkontakte = 12,
    StaerkenSchwaechen,
    DocsVerwalt,
    DossierAnlauf,
    DataImport,
    FallLoeschen,
    Transfer,
    DRSLight,
    Assistent_Branchenbericht,
    RatingReport,
    UREP_ANSE
  }
}

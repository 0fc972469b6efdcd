#region   Using Directives

using System;


#endregion

#pragma warning disable 1591
namespace Torderel.Framework.DirectStart {
  /// <summary>
  /// Holds all IDs for the direct start classifier.
  /// </summary>
  public static class TorderelClassifierDefinitions {
    /// <summary>
    /// ID for user name
    /// </summary>
    public const int UserName = 11;
    /// <summary>
    /// ID for employee name
    /// </summary>
    public const int EmployeeName = 12;
    /// <summary>
    /// ID for employee number
    /// </summary>
    public const int EmployeeNumber = 13;
    /// <summary>
    /// ID for user sql password name
    /// </summary>
    public const int UserSqlPassword = 14;
    /// <summary>
    /// ID for user WISU name
    /// </summary>
    public const int UserWisubId = 15;
    /// <summary>
    /// ID for programs in same group
    /// </summary>
    public const int ProgramsInSameGroup = 16;
    /// <summary>
    /// ID for user check subject id
    /// </summary>
    public const int UserCheckSubjectId = 17;

    /// <summary>
    /// ID for Subject Area
    /// </summary>
    public const int SubjectAreaId = 21;
    /// <summary>
    /// ID for tax year
    /// </summary>
    public const int TaxYear = 22;
    /// <summary>
    /// ID for task number
    /// </summary>
    public const int TaskNumber = 23;
    /// <summary>
    /// ID for task description
    /// </summary>
    public const int TaskDescription = 24;
    /// <summary>
    /// ID for investment year
    /// </summary>
    public const int InvestmentYear = 25;
    /// <summary>
    /// ID for task header type
    /// </summary>
    public const int TaskHeaderType = 26;
    /// <summary>
    /// ID for client number
    /// </summary>
    public const int ClientNumber = 27;
    /// <summary>
    /// ID for client name
    /// </summary>
    public const int ClientName = 28;
    /// <summary>
    /// ID for client type
    /// </summary>
    public const int ClientType = 29;
    /// <summary>
    /// ID for client id
    /// </summary>
    public const int ClientId = 30;
    /// <summary>
    /// ID for partial task number
    /// </summary>
    public const int PartialTaskNumber = 31;
    /// <summary>
    /// ID for task type
    /// </summary>
    public const int TaskType = 32;
    /// <summary>
    /// ID for ZMSD number
    /// </summary>
    public const int ZmsdNumber = 33;
    /// <summary>
    /// ID for enterprise id
    /// </summary>
    public const int EnterpriseId = 34;
    /// <summary>
    /// ID for cost center id
    /// </summary>
    public const int CostCenterId = 35;
    /// <summary>
    /// ID for branch id
    /// </summary>
    public const int BranchId = 36;
    /// <summary>
    /// ID for packet number
    /// </summary>
    public const int PacketNumber = 37;
    /// <summary>
    /// ID for consultant number
    /// </summary>
    public const int ConsultantNumber = 38;
    /// <summary>
    /// ID for base number
    /// </summary>
    public const int BaseNumber = 39;
    /// <summary>
    /// ID for tax month
    /// </summary>
    public const int TaxMonth = 40;
    /// <summary>
    /// ID for tax day
    /// </summary>
    public const int TaxDay = 41;
    /// <summary>
    /// ID for command id
    /// </summary>
    public const int CommandId = 42;
    /// <summary>
    /// ID for question id
    /// </summary>
    public const int QuestionId = 43;
    /// <summary>
    /// ID for client first name
    /// </summary>
    public const int ClientFirstName = 44;
    /// <summary>
    /// ID for client last name
    /// </summary>
    public const int ClientLastName = 45;
    /// <summary>
    /// ID for serial number
    /// </summary>
    public const int SerialNumber = 46;
    /// <summary>
    /// ID for zmsd numbers
    /// </summary>
    public const int ZmsdNumbers = 47;
    /// <summary>
    /// ID for sdv numbers
    /// </summary>
    public const int SdvNumbers = 48;
    /// <summary>
    /// ID for sdd numbers
    /// </summary>
    public const int SddNumbers = 49;
    /// <summary>
    /// ID for question text
    /// </summary>
    public const int QuestionText = 50;
    /// <summary>
    /// ID for datasource name
    /// </summary>
    public const int DataSourceName = 51;
    /// <summary>
    /// ID for date of data retrieval
    /// </summary>
    public const int DateOfDataRetrieval = 52;
    /// <summary>
    /// ID for lexinform document number
    /// </summary>
    public const int LexinformDocumentNumber = 53;
    /// <summary>
    /// ID for nuko user number
    /// </summary>
    public const int NukoUserNumber = 54;
    /// <summary>
    /// ID for component for license check
    /// </summary>
    public const int ComponentForLicenseCheck = 55;
    /// <summary>
    /// ID for datapath
    /// </summary>
    public const int DataPath = 56;
    /// <summary>
    /// ID for subcomponent id
    /// </summary>
    public const int SubcomponentId = 57;
    /// <summary>
    /// ID for environment key of datapath
    /// </summary>
    public const int DataPathEnvironmentKey = 58;
    /// <summary>
    /// ID for ini key of datapath
    /// </summary>
    public const int DataPathKey = 59;
    /// <summary>
    /// ID for arbitrary text
    /// </summary>
    public const int ArbitraryText = 60;
    /// <summary>
    /// ID for data source id
    /// </summary>
    public const int DataSourceId = 61;
    /// <summary>
    /// ID for notice
    /// </summary>
    public const int Notice = 62;
    /// <summary>
    /// ID for number of data records
    /// </summary>
    public const int NumberOfDataRecords = 63;
    /// <summary>
    /// ID for lexinform info
    /// </summary>
    public const int LexinformInfo = 64;
    /// <summary>
    /// Id for Numzus
    /// </summary>
    public const int NumzusId = 65;
    /// <summary>
    /// Command to execute a specific action from within an application component
    /// </summary>
    public const int ExecuteAction = 66;
    /// <summary>
    /// Economic year of the current task
    /// </summary>
    public const int EconomicYear = 67;
    /// <summary>
    /// Id of the calling program or workspace
    /// </summary>
    public const int ProgramNumber = 68;
    /// <summary>
    /// Id of an action
    /// </summary>
    public const int ActionId = 69;
    /// <summary>
    /// Id of a BusinessPartner.
    /// </summary>
    public const int BusinessPartnerId = 70;
    /// <summary>
    /// Registerand, Registereinheitsnummer des Mandanten
    /// </summary>
    public const int RegisterNumber = 71;
    /// <summary>
    /// Verzeichnistandort.
    /// </summary>
    public const int DataPathGuid = 72;
    /// <summary>
    /// Vertrag.
    /// </summary>
    public const int ContractGuid = 73;
    /// <summary>
    /// Aufgabe.
    /// </summary>
    public const int TaskGuid = 74;
    /// <summary>
    /// Abrechnungszeitraum.
    /// </summary>
    public const int PeriodGuid = 75;
    /// <summary>
    /// Verfahrensinstanz
    /// </summary>
    public const int VGSInstanceId = 76;
    /// <summary>
    /// Teilverfahren
    /// </summary>
    public const int VGSActivityId = 77;
    /// <summary>
    /// Bearbeitung
    /// </summary>
    public const int VGSFunctionId = 78;
    /// <summary>
    /// Type of Client.
    /// </summary>
    public const int ClientDataTypeDescriptor = 79;
  }
#pragma warning restore 1591
}

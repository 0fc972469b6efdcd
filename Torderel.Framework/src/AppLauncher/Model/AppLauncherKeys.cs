namespace Torderel.Framework.AppLauncher.Model
{
    /// <summary>
    /// Provides strings, containing keys for several applaunch parameters.
    /// </summary>
    public static class AppLauncherKeys
    {
        /// <summary>
        /// key for creationyear
        /// </summary>
        public const string CreationYear = "CreationYear"; 

        /// <summary>
        /// key for costcenterid
        /// </summary>
        public const string CostCenterId = "CostCenterId";

        /// <summary>
        /// key for subjectareaid
        /// </summary>
        public const string SubjectAreaId = "SubjectAreaId";

        /// <summary>
        /// key for investmentyear
        /// </summary>
        public const string InvestmentYear = "InvestmentYear";

        /// <summary>
        /// key for programNumber
        /// </summary>
        public const string ProgramNumber = "ProgramNumber";

        /// <summary>
        /// key for serverWindowHandle
        /// </summary>
        public const string ServerWindowHandle = "ServerWindowHandle";

        /// <summary>
        /// key for clientWindowHandle
        /// </summary>
        public const string ClientWindowHandle = "ClientWindowHandle";

        /// <summary>
        /// key for serialNumber
        /// </summary>
        public const string SerialNumber = "SerialNumber";

        /// <summary>
        /// key for baseNumber
        /// </summary>
        public const string BaseNumber = "BaseNumber";

        /// <summary>
        /// key for packetNumber
        /// </summary>
        public const string PacketNumber = "PacketNumber";

        /// <summary>
        /// key for employeeNumber
        /// </summary>
        public const string EmployeeNumber = "EmployeeNumber";

        /// <summary>
        /// key for clientId
        /// </summary>
        public const string ClientId = "ClientId";

        /// <summary>
        /// key for ZmsdNumber
        /// </summary>
        public const string ZmsdNumber = "ZmsdNumber";

        /// <summary>
        /// key for consultantNumber
        /// </summary>
        public const string ConsultantNumber = "ConsultantNumber";

        /// <summary>
        /// key for clientNumber
        /// </summary>
        public const string ClientNumber = "ClientNumber";

        /// <summary>
        /// key for taskGuid
        /// </summary>
        public const string TaskGuid = "TaskGuid";

        /// <summary>
        /// key for dataPathGuid
        /// </summary>
        public const string DataPathGuid = "DataPathGuid";

        /// <summary>
        /// key for registerNumber
        /// </summary>
        public const string RegisterNumber = "RegisterNumber";

        /// <summary>
        /// key for businessPartnerId
        /// </summary>
        public const string BusinessPartnerId = "BusinessPartnerId";

        /// <summary>
        /// key for BranchName
        /// </summary>
        public const string BranchName = "BranchName";

        /// <summary>
        /// key for BranchNumber
        /// </summary>
        public const string BranchNumber = "BranchNumber";

        /// <summary>
        /// key for BranchId
        /// </summary>
        public const string BranchId = "BranchId";

        /// <summary>
        /// key for EnterpriseName
        /// </summary>
        public const string EnterpriseName = "EnterpriseName";

        /// <summary>
        /// key for EnterpriseNumber
        /// </summary>
        public const string EnterpriseNumber = "EnterpriseNumber";

        /// <summary>
        /// key for enterpriseId
        /// </summary>
        public const string EnterpriseId = "EnterpriseId";

        /// <summary>
        /// key for economicYear
        /// </summary>
        public const string EconomicYear = "EconomicYear";

        /// <summary>
        /// key for arbitraryText
        /// </summary>
        public const string ArbitraryText = "ArbitraryText";

        /// <summary>
        /// key for ComponentForLicenseCheck
        /// </summary>
        public const string ComponentForLicenseCheck = "ComponentForLicenseCheck";

        /// <summary>
        /// ID of client type
        /// </summary>
        public const string ClientType = "ClientType";

        /// <summary>
        /// key for datapath
        /// </summary>
        public const string DataPath = "DataPath";

        /// <summary>
        /// key for task number
        /// </summary>
        public const string TaskNumber = "TaskNumber";

        /// <summary>
        /// key for task type
        /// </summary>
        public const string TaskType = "TaskType";

        /// <summary>
        /// key for task header type
        /// </summary>
        public const string TaskHeaderType = "TaskHeaderType";

        /// <summary>
        /// key for task description
        /// </summary>
        public const string TaskDescription = "TaskDescription";

        /// <summary>
        /// key for client name
        /// </summary>
        public const string ClientName = "ClientName";

        /// <summary>
        /// key for client guid
        /// </summary>
        public const string ClientGuid = "ClientGuid";

        /// <summary>
        /// key for actionID
        /// </summary>
        public const string ActionID = "ActionId";

        /// <summary>
        /// key for application profile
        /// </summary>
        public const string AppProfile = "ApplicationProfile";

        /// <summary>
        /// key for execute key
        /// </summary>
        public const string ExecuteKey = "ExecuteKey";

        /// <summary>
        /// key for ObjectID
        /// </summary>
        public const string ObjectID = "ObjectId";

        /// <summary>
        /// key for open mode
        /// </summary>
        public const string OpenMode = "OpenMode";

        /// <summary>
        /// key for additional information
        /// </summary>
        public const string AdditionalInfo = "AdditionalInfo";

        /// <summary>
        /// key for Subcomponent
        /// </summary>
        public const string SubKomponente = "Subcomponent";

        /// <summary>
        /// key for VGSInstanceId
        /// </summary>
        public const string VGSInstanceId = "VGSInstanceId";

        /// <summary>
        /// key for VGSActivityId
        /// </summary>
        public const string VGSActivityId = "VGSActivityId";

        /// <summary>
        /// key for VGSFunctionId
        /// </summary>
        public const string VGSFunctionId = "VGSFunctionId";

        /// <summary>
        /// key for VGSFunctionKey
        /// </summary>
        public const string VGSFunctionKey = "VGSFunctionKey";

        /// <summary>
        /// key for InvokingProductivity
        /// </summary>
        public const string InvokingProductivity = "InvokingProductivity";

        /// <summary>
        /// AppLauncher Type Catalog Key
        /// </summary>
        public const string TypeCatalogKey = "Torderel.Framework.AppLauncher.TypeCatalogKey";

        /// <summary>
        /// Topic name for AppLauncher query requests.
        /// </summary>
        public const string QueryRequestTopicName = "USE:/Torderel/Framework/AppLauncher/QueryRequest/{0}";

        /// <summary>
        /// Topic name for AppLauncher query responses.
        /// </summary>
        public const string QueryResponseTopicName = "USE:/Torderel/Framework/AppLauncher/QueryResponse/{0}";

        /// <summary>
        /// Topic name for AppLauncher request productivity.
        /// </summary>
        public const string ApplyRequestProductivityTopicName = "USE:/Torderel/Framework/AppLauncher/ApplyRequestProductivity/{0}";
    }
}

using System;
using System.Runtime.Serialization;

namespace Torderel.Database.PublicInterfaces.Maintenance
{
    /// <summary>A maintenance request that names its server, database and session.</summary>
    public interface IDatabaseOperation
    {
        string ServerName { get; }

        string DatabaseName { get; }

        string SessionId { get; }
    }

    /// <summary>Kind of a SQL Server maintenance operation.</summary>
    [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    public enum SqlMaintenanceOperationType
    {
        [EnumMember] None = 0,
        [EnumMember] Backup = 1,
        [EnumMember] Restore = 2,
        [EnumMember] CheckDatabase = 3,
        [EnumMember] MaintenanceTask = 4,
    }

    /// <summary>Severity of a database check finding (higher is worse).</summary>
    [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    public enum DbCheckInfoLevel
    {
        [EnumMember] NoError = 0,
        [EnumMember] Info = 1,
        [EnumMember] Warning = 2,
        [EnumMember] Error = 3,
    }

    /// <summary>The checks a database check runs (flags).</summary>
    [Flags]
    [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    public enum CheckDatabaseAction
    {
        [EnumMember] None = 0,
        [EnumMember] TechnicalCheck = 1,
        [EnumMember] ReferenceCheck = 2,
        [EnumMember] MaxDbSizeCheck = 4,
    }

    /// <summary>What a maintenance task checks.</summary>
    [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    public enum CheckObject
    {
        [EnumMember] None = 0,
        [EnumMember] Database = 1,
        [EnumMember] AllDatabasesOfDataPath = 2,
        [EnumMember] AllDatabasesOfServer = 3,
    }

    /// <summary>What a maintenance task does with the checked objects.</summary>
    [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    public enum CheckAction
    {
        [EnumMember] None = 0,
        [EnumMember] Check = 1,
        [EnumMember] Backup = 2,
        [EnumMember] CheckAndBackup = 3,
    }
}

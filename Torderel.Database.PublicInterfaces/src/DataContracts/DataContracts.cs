/*
 * Declares the data the database service exchanges: request and response classes that the data
 * contract serializer writes member by member, read-only interfaces over servers, databases,
 * paths, backups and logins, and enums for Windows service, SQL server and database state. Only
 * members marked DataMember or EnumMember are serialized, so a property added without that mark
 * stays on the local side. Every contract shares one XML namespace, and both sides must use it for
 * deserialization to match. DatabaseStatusEventArgs carries one status change as an old and a new
 * value.
 */
using System;
using System.Runtime.Serialization;
using System.Security;

namespace Torderel.Database.PublicInterfaces.DataContracts
{
    /// <summary>Text of an enum member for display (e.g. the result of a database check).</summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class EnumTextAttribute : Attribute
    {
        /// <summary>
        /// AllowMultiple is false, so a field carries at most one text, and a second attribute on
        /// the same field fails to compile.
        /// </summary>
        public EnumTextAttribute(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }
    }

    /// <summary>Answer of the connection service: where a database lives and how to log on.</summary>
    [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    public class GetConnectionDataResponse
    {
        /// <summary>
        /// Every DataMember here is optional by default, so a response that lacks an element
        /// deserializes with that property left null.
        /// </summary>
        [DataMember] public string ComputerName { get; set; }

        [DataMember] public string SqlServer { get; set; }

        [DataMember] public string DatabaseName { get; set; }

        [DataMember] public string User { get; set; }

        [DataMember] public string IpAddress { get; set; }

        /// <summary>
        /// Port is text, not a number, so callers must parse it themselves.
        /// </summary>
        [DataMember] public string Port { get; set; }

        /// <summary>The password; not serialized, it is handed over in memory only.</summary>
        [IgnoreDataMember] public SecureString SecurePassword { get; set; }
    }

    /// <summary>A path of the product's data (data path, database folder) as the SQL server sees it.</summary>
    public interface ITorderelPath
    {
        string Path { get; }

        string DatabaseName { get; }
    }

    /// <summary>Who holds the exclusive lock of a database.</summary>
    [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    public class DatabaseLockInfo
    {
        [DataMember] public string DatabaseName { get; set; }

        [DataMember] public string HostName { get; set; }

        [DataMember] public string LoginName { get; set; }

        [DataMember] public string ProgramName { get; set; }

        /// <summary>
        /// SessionId is an int, so a missing element deserializes as 0 rather than null.
        /// </summary>
        [DataMember] public int SessionId { get; set; }
    }

    /// <summary>
    /// A request to write a backup; the bool member deserializes as false when its element is
    /// absent, so OverwriteBackupFile is false unless the sender sets it.
    /// </summary>
    [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    public class BackupServiceRequest
    {
        [DataMember] public string BackupFile { get; set; }

        [DataMember] public bool OverwriteBackupFile { get; set; }

        [DataMember] public string Description { get; set; }
    }

    /// <summary>
    /// A request to restore a backup file under TargetDatabaseName; ReplaceExisting is false unless
    /// the sender sets it.
    /// </summary>
    [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    public class RestoreServiceRequest
    {
        [DataMember] public string BackupFile { get; set; }

        [DataMember] public string TargetDatabaseName { get; set; }

        [DataMember] public bool ReplaceExisting { get; set; }
    }

    /// <summary>A backup made of a database.</summary>
    public interface IBackupObject
    {
        string DatabaseName { get; }

        string BackupFile { get; }

        DateTime CreationTime { get; }
    }

    [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    public class CreateDatabaseRequest
    {
        [DataMember] public string DatabaseName { get; set; }

        [DataMember] public string DataFile { get; set; }

        [DataMember] public string LogFile { get; set; }
    }

    /// <summary>
    /// Created is false by default, so a response without that element reads as not created.
    /// </summary>
    [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    public class CreateDatabaseResponse
    {
        [DataMember] public string DatabaseName { get; set; }

        [DataMember] public bool Created { get; set; }

        [DataMember] public string ErrorText { get; set; }
    }

    /// <summary>Data of a SQL server (instance, version, paths).</summary>
    public interface ISqlServerData
    {
        string InstanceName { get; }

        /// <summary>
        /// Version reads as Unknown (0) when nothing has been set, since that is the enum's default
        /// value.
        /// </summary>
        SqlServerVersion Version { get; }

        string DefaultDataPath { get; }
    }

    /// <summary>The databases of a SQL server.</summary>
    public interface IDatabaseCollection : System.Collections.Generic.IEnumerable<SqlServer.IDatabase>
    {
        /// <summary>
        /// Combines enumeration of the databases with a count and a lookup by database name; what
        /// the indexer gives for an unknown name is left to the implementation.
        /// </summary>
        int Count { get; }

        SqlServer.IDatabase this[string databaseName] { get; }
    }

    /// <summary>A database login.</summary>
    public interface IUser
    {
        string Name { get; }

        SecureString Password { get; }
    }

    /// <summary>
    /// A data contract enum is serialized by member name, so renaming a member breaks peers while
    /// renumbering does not, and a value that matches no member fails to serialize.
    /// </summary>
    [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    public enum WindowsServiceStatus
    {
        /// <summary>
        /// Numbering starts at 1, so default(WindowsServiceStatus) is 0, matches no member and
        /// cannot be serialized.
        /// </summary>
        [EnumMember] Stopped = 1,
        [EnumMember] StartPending = 2,
        [EnumMember] StopPending = 3,
        [EnumMember] Running = 4,
        [EnumMember] ContinuePending = 5,
        [EnumMember] PausePending = 6,
        [EnumMember] Paused = 7,
    }

    [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    public enum SqlServerVersion
    {
        /// <summary>
        /// Unknown is 0 and therefore the default; casting an integer that is not listed gives a
        /// value with no member, which cannot be serialized.
        /// </summary>
        [EnumMember] Unknown = 0,
        [EnumMember] SqlServer2008 = 10,
        [EnumMember] SqlServer2012 = 11,
        [EnumMember] SqlServer2014 = 12,
        [EnumMember] SqlServer2016 = 13,
        [EnumMember] SqlServer2017 = 14,
        [EnumMember] SqlServer2019 = 15,
        [EnumMember] SqlServer2022 = 16,
    }

    [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    public enum DatabaseStatus
    {
        /// <summary>
        /// Unknown is 0, so a status that has never been set reads as Unknown.
        /// </summary>
        [EnumMember] Unknown = 0,
        [EnumMember] Online = 1,
        [EnumMember] Offline = 2,
        [EnumMember] Detached = 3,
        [EnumMember] Suspect = 4,
    }

    public class DatabaseStatusEventArgs : EventArgs
    {
        /// <summary>
        /// Both values are fixed at construction, so no handler can change what later handlers see.
        /// </summary>
        public DatabaseStatusEventArgs(DatabaseStatus oldStatus, DatabaseStatus newStatus)
        {
            OldStatus = oldStatus;
            NewStatus = newStatus;
        }

        public DatabaseStatus OldStatus { get; private set; }

        public DatabaseStatus NewStatus { get; private set; }
    }

    [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    public enum DatabaseAccess
    {
        /// <summary>
        /// MultiUser is 0, so an access mode that has not been set reads as multi-user.
        /// </summary>
        [EnumMember] MultiUser = 0,
        [EnumMember] RestrictedUser = 1,
        [EnumMember] SingleUser = 2,
    }
}

namespace Torderel.Database.PublicInterfaces.Common
{
    /// <summary>Read access to values by key (e.g. the properties of a database).</summary>
    public interface IObjectDictionaryAccess<TKey>
    {
        object this[TKey key] { get; }

        /// <summary>
        /// Contains lets a caller test a key before reading it; the indexer returns object, while
        /// GetValue&lt;T&gt; returns the value typed as T.
        /// </summary>
        bool Contains(TKey key);

        T GetValue<T>(TKey key);
    }
}

namespace Torderel.Database.PublicInterfaces.ServiceContracts
{
    /// <summary>When a check and backup task runs.</summary>
    public enum TriggerType
    {
        /// <summary>
        /// None is 0 and thus the default; unlike the enums above, this enum has no contract
        /// attributes.
        /// </summary>
        None = 0,
        Daily = 1,
        Weekly = 2,
        Monthly = 3,
        AtStartup = 4,
        AtLogon = 5,
    }
}

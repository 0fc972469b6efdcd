using System;
using System.Runtime.Serialization;

namespace Torderel.Framework.Data
{
    /// <summary>
    /// <para>Describes a request to restore a backup.</para>
    /// </summary>
    /// <remarks>
    /// <para>For more information about restoring backups,
    /// see the remarks in the <see cref="IConserveService"/>.</para>
    /// </remarks>
    /// <seealso cref="IConserveService"/>
    [DataContract(Namespace = RequestVersion.Uri)]
    public class RestoreRequest : BaseRequest
    {
        [DataMember]
        public string BackupFile { get; set; }

        /// <summary>
        /// Gets or sets a value indicating if the database
        /// shall be replaced. Normaly the database should be
        /// replaced.
        /// </summary>
        [DataMember]
        public bool? Replace { get; set; }

        /// <summary>
        /// This sets the step in percent at which progress is reported during restore.
        /// </summary>
        [DataMember]
        public int? StatsPercentage { get; set; }

        [DataMember]
        public string NewDatabaseName { get; set; }

        [DataMember]
        public int? FileNumber { get; set; }

        [DataMember]
        public string DatabaseOwner { get; set; }

        [DataMember]
        public string DataFolder { get; set; }

        [DataMember]
        public string LogFolder { get; set; }

        [DataMember]
        public bool? ExecuteRestoreImmediately { get; set; }

        [DataMember]
        public bool? ChangePhysicalFileNames { get; set; }

        [DataMember]
        public bool? ChangeLogicalNames { get; set; }

        /// <summary>
        /// Unlike the nullable options, these two flags are always sent and default to false.
        /// </summary>
        [DataMember]
        public bool DeleteAfterRestore { get; set; }

        [DataMember]
        public bool OverwriteExistingFile { get; set; }
    }
}

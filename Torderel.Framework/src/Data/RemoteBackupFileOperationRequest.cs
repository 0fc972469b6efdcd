using System;
using System.Runtime.Serialization;

namespace Torderel.Framework.Data
{
    [DataContract(Namespace = RequestVersion.Uri)]

    public class RemoteBackupFileOperationRequest : BackupFileOperationRequest
    {
        /// <summary>
        /// These names are used when a backup is moved between hosts.
        /// </summary>
        [DataMember]
        public string SourceDnsBackupFile { get; set; }
        [DataMember]
        public string TargetDnsBackupFile { get; set; }
    }
}

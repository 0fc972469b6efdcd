using System;
using System.Runtime.Serialization;

namespace Torderel.Framework.Data
{
    /// <summary>
    /// The namespace must match RequestVersion.Uri on both ends or WCF will not bind the contract.
    /// </summary>
    [DataContract(Namespace = RequestVersion.Uri)]
    public class ExistBackupRequest : BaseRequest
    {
        [DataMember]
        public string BackupFile { get; set; }
    }
}

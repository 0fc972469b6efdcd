using System;

using System.Runtime.Serialization;

namespace Torderel.Framework.Data
{
    /// <summary>
    /// Unlike the response, this class derives from BaseRequest; the fields only describe a file
    /// search over BackupDataPath.
    /// </summary>
    [DataContract(Namespace = RequestVersion.Uri)]

    public class GetBackupFileRequest : BaseRequest
    {
        /// <summary>
        /// <para>Gets or sets the path to the folder, where the Backup files are located.</para>
        /// </summary>     
        [DataMember]
        public string BackupDataPath { get; set; }

        /// <summary>
        /// <para>Gets or sets the search filter</para>
        /// </summary>      
        [DataMember]
        public string SearchFilter { get; set; }

        /// <summary>
        /// <para>Gets or sets a value indicating if the search shall be done recursive.</para>
        /// </summary>
        [DataMember]
        public bool Recursive { get; set; }
    }
}

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torderel.Framework.Data
{
    /// <summary>
    /// This class does not derive from BaseResponse, so errors travel in its own Error member.
    /// </summary>
    [DataContract(Namespace = RequestVersion.Uri)]
    public class GetBackupFilesResponse
    {
        public GetBackupFilesResponse()
        {
            _fileInfo = new List<ConserveBackupInfo>();
        }
        /// <summary>
        /// The list passed in is kept by reference, not copied, so later changes by the caller show
        /// up in Files.
        /// </summary>
        public GetBackupFilesResponse(List<ConserveBackupInfo> fileInfo)
        {
            _fileInfo = fileInfo;
        }

        private List<ConserveBackupInfo> _fileInfo;
        /// <summary>
        /// Gets the ConserveFileInfo
        /// </summary>
        [DataMember]
        public System.Collections.Generic.IList<ConserveBackupInfo> Files
        {
            get
            {
                // The getter recreates the list when it is null, because the data contract
                // serializer can skip constructors and the list would otherwise be missing.
                return _fileInfo ?? (_fileInfo = new List<ConserveBackupInfo>());
            }
        }

        /// <summary>
        /// Gets or sets the error.
        /// </summary>
        [DataMember]
        public ResponseError Error { get; set; }
    }
}

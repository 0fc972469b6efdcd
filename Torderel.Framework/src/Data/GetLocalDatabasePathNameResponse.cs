using System;
using System.Runtime.Serialization;

namespace Torderel.Framework.Data
{
    [DataContract(Namespace = RequestVersion.Uri)]

    public class GetLocalDatabasePathNameResponse : BaseResponse
    {
        /// <summary>
        /// This holds the server's answer for the requested path.
        /// </summary>
        [DataMember]
        public string LocalDatabasePathName
        {
            get; set;
        }
    }
}

using System;
using System.Runtime.Serialization;

namespace Torderel.Framework.Data
{
    [DataContract(Namespace = RequestVersion.Uri)]

    public class ExistsDatabaseResponse : BaseResponse
    {
        /// <summary>
        /// Exists is only meaningful when the base response reports no error.
        /// </summary>
        [DataMember]
        public bool Exists { get; set; }
    }
}

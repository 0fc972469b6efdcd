using System;
using System.Runtime.Serialization;

namespace Torderel.Framework.Data
{
    [DataContract(Namespace = RequestVersion.Uri)]

    public class IsSqlServerInstalledResponse : BaseResponse
    {
        /// <summary>
        /// Installed is only meaningful when no error is reported.
        /// </summary>
        [DataMember]
        public bool Installed { get; set; }
    }
}

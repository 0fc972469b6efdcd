using System;
using System.Runtime.Serialization;

namespace Torderel.Framework.Data
{
    [DataContract(Namespace = RequestVersion.Uri)]
    public class ResponseError
    {
        [DataMember]
        public Int32 ErrorId { get; set; }

        [DataMember]
        public String ErrorText { get; set; }

        /// <summary>
        /// This value is stamped on the server, not on the client.
        /// </summary>
        [DataMember]
        public DateTime ServerTimestamp { get; set; }

        [DataMember]
        public String Operation { get; set; }
    }

}

using System;
using System.Runtime.Serialization;

namespace Torderel.Framework.Data
{
    /// <summary>
    /// This class does not derive from BaseResponse and carries no error field.
    /// </summary>
    [DataContract(Namespace = RequestVersion.Uri)]

    public class RestoreResponse
    {
        /// <summary>
        /// Gets or sets the destination path.
        /// </summary>
        /// <value>
        /// The destination path.
        /// </value>
        [DataMember]
        public string DestinationPath { get; set; }

        /// <summary>
        /// Gets or sets the topic.
        /// </summary>
        /// <value>
        /// The topic.
        /// </value>
        [DataMember]
        public string Topic { get; set; }
    }
}

using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Crosscut.Operations
{
    /// <summary>
    /// Defines the direction of streaming.
    /// </summary>
    [DataContract(Namespace = "http://xml.torderel.example/Framework/ServiceBus/Crosscut/Operations/V01")]
    public enum StreamingDirection
    {
        /// <summary>
        /// Download.
        /// </summary>
        [EnumMember]
        Download,

        /// <summary>
        /// Upload.
        /// </summary>
        [EnumMember]
        Upload
    }
}

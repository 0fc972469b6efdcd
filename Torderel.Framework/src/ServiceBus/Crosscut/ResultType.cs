using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Crosscut
{
    /// <summary>
    /// Defines the type of a result.
    /// </summary>
    [DataContract(Namespace = "http://xml.torderel.example/Framework/ServiceBus/Crosscut/V01")]
    public enum ResultType
    {
        /// <summary>
        /// No result type.
        /// </summary>
        [EnumMember]
        None,

        /// <summary>
        /// Successful result.
        /// </summary>
        [EnumMember]
        Success,

        /// <summary>
        /// Failed result.
        /// </summary>
        [EnumMember]
        Failed,

        /// <summary>
        /// Exceptional result.
        /// </summary>
        [EnumMember]
        Exceptional
    }
}

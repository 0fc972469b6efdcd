using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Contracts
{
    /// <summary>
    /// Defines values of type GSVBEngine.RelationalOperator.
    /// </summary>
    [DataContract(Namespace = "http://xml.torderel.example/Framework/ServiceBus/Contracts/V01")]
    public enum RelationalOperator
    {
        /// <summary>
        /// Relational operator equal.
        /// </summary>
        [EnumMember]
        Equal,

        /// <summary>
        /// Relational operator not equal.
        /// </summary>
        [EnumMember]
        NotEqual,

        /// <summary>
        /// Relational operator less than.
        /// </summary>
        [EnumMember]
        LessThan,

        /// <summary>
        /// Relational operator greater than.
        /// </summary>
        [EnumMember]
        GreaterThan,

        /// <summary>
        /// Relational operator less than or equal.
        /// </summary>
        [EnumMember]
        LessThanOrEqual,

        /// <summary>
        /// Relational operator greater than or equal.
        /// </summary>
        [EnumMember]
        GreaterThanOrEqual
    }
}

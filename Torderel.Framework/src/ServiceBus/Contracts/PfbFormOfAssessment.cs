using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Contracts
{
    /// <summary>
    /// Defines the kind of assessment.
    /// </summary>
    [DataContract(Namespace = "http://xml.torderel.example/Framework/ServiceBus/Contracts/V01")]
    [DsbKnownType]
    public enum PfbFormOfAssessment
    {
        /// <summary>
        /// None.
        /// </summary>
        [EnumMember]
        None,

        /// <summary>
        /// Joint assessment.
        /// </summary>
        [EnumMember]
        JointAssessment,

        /// <summary>
        /// Separate assessment at tax payer.
        /// </summary>
        [EnumMember]
        SeparateAssessmentTaxpayer,

        /// <summary>
        /// Separate assessment at spouse.
        /// </summary>
        [EnumMember]
        SeparateAssessmentSpouse
    }
}

using System.Runtime.Serialization;
using Torderel.Framework.ServiceBus.Crosscut;

namespace Torderel.Framework.ServiceBus.Contracts
{
    /// <summary>
    /// Data structure to transport information about a tax productivity.
    /// </summary>
    [DataContract (Namespace = "http://xml.torderel.de/Framework/ServiceBus/Contracts/V01")]
    [DsbKnownType]
    public class TaxProductivity : InitialProductivity
    {
        /// <summary>
        /// Gets or sets the tax type host.
        /// </summary>
        /// <value>The tax type host.</value>
        [DataMember]
        public string TaxTypeHost { get; set; }

        /// <summary>
        /// Gets or sets the form of assessment.
        /// </summary>
        /// <value>The form of assessment.</value>
        [DataMember]
        public PfbFormOfAssessment FormOfAssessment { get; set; }

        /// <summary>
        /// Gets or sets the municipality number.
        /// </summary>
        /// <value>The municipality number.</value>
        [DataMember]
        public string MunicipalityNumber { get; set; }
    }
}

using System.Runtime.Serialization;
using System.Xml.Serialization;
using Torderel.Framework.ServiceBus.Crosscut;

namespace Torderel.Framework.ServiceBus.Contracts
{
    /// <summary>
    /// Class to represent a PfbNoticePosition. This tax position is part of a tax notice. It
    /// corresponds to a tax amount.
    /// </summary>
    [DataContract (Namespace = "http://xml.torderel.de/Framework/ServiceBus/Contracts/V01")]
    [DsbKnownType]
    public class PfbNoticePosition : BusinessObject
    {
        /// <summary>
        /// Gets or sets the TaxTextNumber of the PfbNoticePosition
        /// </summary>
        /// <value>The TaxTextNumber of the PfbNoticePosition</value>
        [DataMember]
        public int TaxTextNumber { get; set; }

        /// <summary>
        /// Gets or sets the TaxTextName of the PfbNoticePosition
        /// </summary>
        /// <value>The TaxTextName of the PfbNoticePosition</value>
        [DataMember]
        public string TaxTextName { get; set; }

        /// <summary>
        /// Gets or sets the TaxNoticeValue of the PfbNoticePosition
        /// </summary>
        /// <value>The TaxNoticeValue of the PfbNoticePosition</value>
        [DataMember]
        public decimal? TaxNoticeValue { get; set; }

        /// <summary>
        /// Gets or sets the DeclarationValue of the PfbNoticePosition
        /// </summary>
        /// <value>The DeclarationValue of the PfbNoticePosition</value>
        [DataMember]
        public decimal? DeclarationValue { get; set; }

        /// <summary>
        /// Gets or sets the CurrencyUnit of the amounts represented by the PfbNoticePosition
        /// </summary>
        /// <value>The CurrencyUnit of the PfbNoticePosition</value>
        [DataMember]
        public string CurrencyUnit { get; set; }
    }
}

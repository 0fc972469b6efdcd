using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Torderel.Framework.ServiceBus.Crosscut;


namespace Torderel.Framework.ServiceBus.Contracts
{
    /// <summary>
    /// Class to represent an Pfb tax notice.
    /// </summary>
    [DataContract (Namespace = "http://xml.torderel.de/Framework/ServiceBus/Contracts/V01")]
    [DsbKnownType]
    public class PfbNotice : BusinessObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PfbNotice"/> class.
        /// </summary>
        public PfbNotice()
        {
            // The list starts empty so callers can add positions at once. DataContractSerializer
            // does not run this constructor, so after deserialization the list is whatever the
            // message carried, or null if the member was absent.
            PfbNoticePositions = new List<PfbNoticePosition>();
        }

        /// <summary>
        /// Gets or sets the Guid of the tax notice
        /// </summary>
        /// <value>The GlobalUniqueId of the notice</value>
        [DataMember]
        public Guid TaxNoticeIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the Guid of the inbound communication
        /// </summary>
        /// <value>The GlobalUniqueId of the communication</value>
        [DataMember]
        public Guid? InboundCommunicationIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the ClientNumber of the client which this tax notice belongs to
        /// </summary>
        /// <value>The ClientNumber</value>
        [DataMember]
        public long? ClientNumber { get; set; }

        /// <summary>
        /// Gets or sets the ClientName
        /// </summary>
        /// <value>The ClientName</value>
        [DataMember]
        public string ClientName { get; set; }

        /// <summary>
        /// Gets or sets the TaxTypeHost which this PfbNotice belongs to
        /// </summary>
        /// <value>The TaxType</value>
        [DataMember]
        public string TaxTypeHost { get; set; }


        /// <summary>
        /// Gets or sets the YearOfAssessment to which this tax notice is assigned to.
        /// </summary>
        /// <value>The YearOfAssessment</value>
        [DataMember]
        public short? YearOfAssessment { get; set; }

        /// <summary>
        /// Gets or sets the FormOfAssessment to which this PfbNotice is assigned to.
        /// </summary>
        /// <value>The FormOfAssessment</value>
        [DataMember]
        public PfbFormOfAssessment FormOfAssessment { get; set; }

        /// <summary>
        /// Gets or sets the TaxNoticeDate.
        /// </summary>
        /// <value>The TaxNoticeDate.</value>
        [DataMember]
        public DateTime? TaxNoticeDate { get; set; }

        /// <summary>
        /// Gets or sets the TaxNoticeMarker
        /// </summary>
        /// <value>The TaxNoticeMarker</value>
        [DataMember]
        public string TaxNoticeMarker { get; set; }

        /// <summary>
        /// Gets or sets the TaxNoticeOrigin.
        /// </summary>
        /// <value>The TaxNoticeOrigin.</value>
        [DataMember]
        public string TaxNoticeOrigin { get; set; }

        /// <summary>
        /// Gets or sets the Reservation value
        /// </summary>
        /// <value>The Reservation</value>
        [DataMember]
        public int? Reservation { get; set; }

        /// <summary>
        /// Gets or sets the Provisional flag
        /// </summary>
        /// <value>Provisional</value>
        [DataMember]
        public bool? Provisional { get; set; }

        /// <summary>
        /// Gets or sets the MunicipalityNumber of the municipality to which this tax notice is assigned
        /// to.
        /// </summary>
        /// <value>The MunicipalityNumber of the PfbNotice</value>
        [DataMember]
        public string MunicipalityNumber { get; set; }

        /// <summary>
        /// Gets or sets the MunicipalityName of the tax office to which this tax notice is assigned
        /// to.
        /// </summary>
        /// <value>The MunicipalityName of the PfbNotice</value>
        [DataMember]
        public string MunicipalityName { get; set; }

        /// <summary>
        /// Gets the PfbNoticePositions
        /// </summary>
        /// <value>The PfbNoticePositions of the PfbNotice</value>
        [DataMember]
        public IList<PfbNoticePosition> PfbNoticePositions { get; private set; }

        /// <summary>
        /// Gets or sets whether a inbound communication is present.
        /// </summary>
        /// <value> whether a inbound communication is present.</value>
        [DataMember]
        public bool HasInboundEntry { get; set; }

        /// <summary>
        /// Gets or sets the work status of the tax notice at ZORA
        /// </summary>
        [DataMember]
        public string StateOfWork { get; set; }
     }
}

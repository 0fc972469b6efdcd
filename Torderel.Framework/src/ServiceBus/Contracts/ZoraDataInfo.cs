using System.Collections.Generic;
using System.Runtime.Serialization;
using Torderel.Framework.ServiceBus.Crosscut;

namespace Torderel.Framework.ServiceBus.Contracts
{
    /// <summary>
    /// Represents the data info object which is available vie the GetTaxNoticeDataInfo and GetTaxDataInfo operation
    /// of the CrosscutService regardless of the used protocol (JSON or XML).
    /// </summary>
    [DataContract(Namespace = "http://xml.torderel.de/Framework/ServiceBus/Contracts/V01")]
    [DsbKnownType]
    public class ZoraDataInfo : BusinessObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ZoraDataInfo"/> class.
        /// </summary>
        public ZoraDataInfo()
        {
            // Starts as None so an unset type is explicit. CustomParameters is not initialized and
            // stays null until assigned.
            DataInfoType = DataInfoType.None;
        }

        /// <summary>
        /// Gets or sets the type of the data info.
        /// </summary>
        [DataMember]
        public DataInfoType DataInfoType { get; set; }

        /// <summary>
        /// Gets or sets the custom parameters.
        /// </summary>
        [DataMember]
        public IList<ZoraDataInfoCustomParameter> CustomParameters { get; set; }
    }
}

using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Cryptography.X509Certificates;
using Torderel.Framework.RemoteServiceModel.Streaming;
using Torderel.Framework.ServiceBus.Crosscut;

namespace Torderel.Framework.ServiceBus.Contracts
{
    /// <summary>
    ///   Data structure to transport information about a set of tax notices. It replaces PfbTaxNotices, because of
    ///   its capability to handle binary data in API services.
    ///   <seealso cref="PfbNotice"/>
    /// </summary>
    [DataContract (Namespace = "http://xml.torderel.de/Framework/ServiceBus/Contracts/V01")]
    [DsbKnownType]
    public class PfbNoticeReadResponse : Result
    {

        /// <summary>
        ///   Gets or sets the set of tax notices.
        /// </summary>
        [DataMember]
        public IList<PfbNotice> TaxNotices {get;set;}
    }
}

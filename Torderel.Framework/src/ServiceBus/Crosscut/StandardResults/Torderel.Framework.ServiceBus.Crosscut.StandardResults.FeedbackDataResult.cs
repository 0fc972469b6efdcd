using System.Collections.Generic;
using System.Runtime.Serialization;

using Torderel.Framework.ServiceBus.Contracts;

namespace Torderel.Framework.ServiceBus.Crosscut.StandardResults
{
    /// <summary>
    /// Result with untyped feedback data; note its namespace is the StandardOperations one.
    /// </summary>
    [DataContract(Namespace = "http://xml.torderel.de/Framework/ServiceBus/Crosscut/StandardOperations/V01"),
     DsbKnownType]
    public class FeedbackDataResult : Result
    {
        #region Properties

        [DataMember]
        public IEnumerable<UntypedDataHolder> FeedbackData { get; set; }

        #endregion
    }
}

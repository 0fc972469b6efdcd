using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Crosscut.StandardOperations
{
    /// <summary>
    /// Context signature given as string key and value pairs.
    /// </summary>
    [DataContract(Namespace = "http://xml.torderel.de/Framework/ServiceBus/Crosscut/StandardOperations/V01"),
     DsbKnownType]
    public class ContextSignatureDictionary : ContextSignature
    {
        #region Properties

        [DataMember]
        public IDictionary<string, string> ContextDictionary { get; set; }

        #endregion
    }
}

using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Crosscut.StandardOperations
{
    /// <summary>
    /// Loads the resource identified by Key.
    /// </summary>
    [DataContract(Namespace = "http://xml.torderel.de/Framework/ServiceBus/Crosscut/StandardOperations/V01"),
     DsbKnownType]
    public class LoadResourceOperation : ContextRelatedOperation
    {
        #region Properties

        [DataMember]
        public string Key { get; set; }

        #endregion
    }
}

using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Crosscut.StandardOperations
{
    /// <summary>
    /// Loads a named configuration and the component plug-in given.
    /// </summary>
    [DataContract(Namespace = "http://xml.torderel.de/Framework/ServiceBus/Crosscut/StandardOperations/V01"),
     DsbKnownType]
    public class LoadConfigurationOperation : ContextRelatedOperation
    {
        #region Properties

        [DataMember]
        public string ConfigName { get; set; }

        [DataMember]
        public string ComponentPlugInToLoad { get; set; }


        #endregion
    }
}

using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Crosscut.StandardOperations
{
    /// <summary>
    /// Operation that names a command and its parameter as strings.
    /// </summary>
    [DataContract(Namespace = "http://xml.torderel.de/Framework/ServiceBus/Crosscut/StandardOperations/V01"),
     DsbKnownType]
    public class ExecuteAppFrameCommandOperation : Operation
    {
        #region Properties

        [DataMember]
        public string Command { get; set; }
        
        [DataMember]
        public string CommandParameter { get; set; }

        #endregion
    }
}

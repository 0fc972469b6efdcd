using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Crosscut.StandardOperations
{

    /// <summary>
    /// Abstract base for context signatures; concrete types such as the dictionary form are sent.
    /// </summary>
    [DataContract(Namespace = "http://xml.torderel.de/Framework/ServiceBus/Crosscut/StandardOperations/V01"),
     DsbKnownType]
    public abstract class ContextSignature : BusinessObject
    {
        #region Constructors

        protected ContextSignature()
        {
        }

        #endregion
    }
}

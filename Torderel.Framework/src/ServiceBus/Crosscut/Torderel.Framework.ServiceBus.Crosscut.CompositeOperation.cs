using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Crosscut
{
    /// <summary>
    /// An operation that holds child operations in order.
    /// </summary>
    [DataContract(Namespace = "http://xml.torderel.de/Framework/ServiceBus/Crosscut/V01"),
     DsbKnownType]
    public class CompositeOperation : Operation
    {
        #region Properties

        [DataMember]
        public IList<Operation> Operations { get; set; }

        #endregion

        #region Constructors

        public CompositeOperation()
        {
            Operations = new List<Operation>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Null entries are ignored, so the list never receives null through this method.
        /// </summary>
        public void AddOperation(Operation newOperation)
        {
            if (newOperation != null)
            {
                Operations.Add(newOperation);
            }
        }

        /// <summary>
        /// The cast needs Operations to still be a List; assigning another IList implementation
        /// makes this throw InvalidCastException.
        /// </summary>
        public void AddOperationRange(IEnumerable<Operation> newOperations)
        {
            if (newOperations != null)
            {
                ((List<Operation>) Operations).AddRange(newOperations);
            }
        }

        #endregion
    }
}

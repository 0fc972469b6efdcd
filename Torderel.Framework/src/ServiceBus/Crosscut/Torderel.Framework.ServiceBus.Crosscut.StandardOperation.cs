using System.Collections.Generic;
using System.Runtime.Serialization;
using Torderel.Framework.ServiceBus.Contracts;

namespace Torderel.Framework.ServiceBus.Crosscut
{
    /// <summary>
    /// An operation that carries a list of productivities.
    /// </summary>
    [DataContract(Namespace = "http://xml.torderel.de/Framework/ServiceBus/Crosscut/V01"),
    DsbKnownType]
    public class StandardOperation : Operation
    {
        #region Properties

        [DataMember]
        public IList<Productivity> Productivities { get; set; }

        #endregion

        #region Constructors

        public StandardOperation()
        {
            Productivities = new List<Productivity>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Null is ignored.
        /// </summary>
        public void AddProductivity(Productivity newProductivity)
        {
            if (newProductivity != null)
            {
                Productivities.Add(newProductivity);
            }
        }

        /// <summary>
        /// Null is ignored; the cast fails if Productivities was replaced by a type other than
        /// List.
        /// </summary>
        public void AddProductivityRange(IEnumerable<Productivity> newProductivities)
        {
            if (newProductivities != null)
            {
                ((List<Productivity>) Productivities).AddRange(newProductivities);
            }
        }

        #endregion
    }
}

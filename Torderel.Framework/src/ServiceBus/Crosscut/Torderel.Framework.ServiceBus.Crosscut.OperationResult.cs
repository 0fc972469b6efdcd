using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Crosscut
{
    /// <summary>
    /// Carries the results of one operation, matched to it by Id.
    /// </summary>
    [DataContract(Namespace = "http://xml.torderel.de/Framework/ServiceBus/Crosscut/V01"),
     DsbKnownType]
    public class OperationResult : BusinessObject
    {
        #region Properties

        [DataMember]
        public IList<Result> Results { get; set; }

        #endregion

        #region Constructors

        public OperationResult()
        {
            Results = new List<Result>();
        }

        #endregion

        #region Methods

        public void AddResult(Result newResult)
        {
            if (newResult != null)
            {
                Results.Add(newResult);
            }
        }

        /// <summary>
        /// Relies on Results still being a List; a replaced IList makes the cast throw.
        /// </summary>
        public void AddResultRange(IEnumerable<Result> newResults)
        {
            if (newResults != null)
            {
                ((List<Result>) Results).AddRange(newResults);
            }
        }

        #endregion
    }
}

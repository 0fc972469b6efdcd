using System.Collections.Generic;
using System.Runtime.Serialization;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ServiceBus.Crosscut.ConditionalExecution;
using Torderel.Framework.ServiceBus.Crosscut.Operations;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.ServiceBus.Crosscut.StandardResults
{
    /// <summary>
    /// Configuration result whose streamed parts must be prepared before sending and after
    /// receiving.
    /// </summary>
    [DataContract(Namespace = "http://xml.torderel.de/Framework/ServiceBus/Crosscut/StandardResults/V01"),
     DsbKnownType]
    public class ConfigurationResponse : Result, IBehavioralResult
    {
        #region Properties

        [DataMember]
        public IList<StreamedDataResult> StreamedDataResults { get; set; }

        /// <summary>
        /// Not touched by the two methods below; only the streamed results are passed on.
        /// </summary>
        [DataMember]
        public IDictionary<Operation, ConditionDescription> Operations { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// Turns each streamed result's stream into bytes so it can be serialized; a null list is
        /// skipped.
        /// </summary>
        public void PerformInit(WorkItem parentWorkItem)
        {
            if (StreamedDataResults != null)
            {
                foreach (StreamedDataResult streamedDataResult in StreamedDataResults)
                {
                    streamedDataResult.PerformInit(parentWorkItem);
                }
            }
        }

        /// <summary>
        /// Rebuilds the streams on the receiving side; a null list is skipped.
        /// </summary>
        public void PerformUse(WorkItem parentWorkItem, IRepository repository)
        {
            if (StreamedDataResults != null)
            {
                foreach (StreamedDataResult streamedDataResult in StreamedDataResults)
                {
                    streamedDataResult.PerformUse(parentWorkItem, repository);
                }
            }
        }

        #endregion
    }
}

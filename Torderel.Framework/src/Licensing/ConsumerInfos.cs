using System.Collections.Generic;

namespace Torderel.Framework.Licensing
{
    /// <summary>
    /// Value object to provide information about case consumptions of cases. 
    /// Licensing API v1.2
    /// 
    /// </summary>
    public class ConsumerInfos
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConsumerInfos"/> class.
        /// </summary>
        protected ConsumerInfos()
        {
        }

        /// <summary>
        /// Gets the ConsumerInfoList which contains Consumer entries.
        /// </summary>
        /// <value>List of consumers.</value>
        public IList<ConsumerInfo> ConsumerInfoList { get; protected set; }

        /// <summary>
        /// Gets the OperationState. 
        /// </summary>
        /// <value>The OperationState.</value>
        public OperationState OperationState { get; protected set; }

        /// <summary>
        /// Gets the FeatureKey of a consumable case.
        /// </summary>
        /// <value>The FeatureKey</value>
        public FeatureKey FeatureKey { get; protected set; }

        /// <summary>
        /// Gets the consumption year.
        /// </summary>
        /// <value>The year of the ConsumptionInterval.</value>
        public uint ConsumptionYear { get; protected set; }

        /// <summary>
        /// Gets the consumption month.
        /// </summary>
        /// <value>The month of the ConsumptionInterval.</value>
        public uint ConsumptionMonth { get; protected set; }
    }
}

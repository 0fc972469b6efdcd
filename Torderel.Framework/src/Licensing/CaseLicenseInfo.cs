using System;

namespace Torderel.Framework.Licensing
{
    /// <summary>
    /// Provides information about a consumable case.
    /// Licensing API v1.2
    /// 
    /// </summary>
    public class CaseLicenseInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CaseLicenseInfo"/> class.
        /// </summary>
        protected CaseLicenseInfo()
        {
        }

        /// <summary>
        /// Gets the FeatureKey of a case.
        /// </summary>
        /// <value>Contains the Id and the Version of the FeatureKey.</value>
        public FeatureKey FeatureKey { get; protected set; }

        /// <summary>
        /// Gets the Name of a case.
        /// </summary>
        /// <value>The displayname of the consumable case.</value>
        public string Name { get; protected set; }


        /// <summary>
        /// Gets the ConsumptionLimiter of a case.
        /// </summary>
        public ConsumptionLimiter ConsumptionLimiter { get; protected set; }


        /// <summary>
        /// Gets the ConsumptionInterval of a case.
        /// </summary>
        /// <value>Gets the year and the month of the ConsumptionInterval.</value>
        public ConsumptionInterval ConsumptionInterval { get; protected set; }

        /// <summary>
        /// Gets the OperationState. 
        /// </summary>
        /// <value>The OperationState.</value>
        public OperationState OperationState { get; protected set; }
    }
}

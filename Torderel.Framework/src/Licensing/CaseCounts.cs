namespace Torderel.Framework.Licensing
{
    /// <summary>
    /// Provides information about the purchased amount of cases and the number of cases that has already been used for this account.
    /// Licensing API v1.2
    /// 
    /// </summary>
    public class CaseCounts
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CaseCounts"/> class.
        /// </summary>
        protected CaseCounts()
        {
        }

        /// <summary>
        /// Gets the FeatureKey of a consumable case.
        /// </summary>
        /// <value>The FeatureKey</value>
        public FeatureKey FeatureKey { get; protected set; }

        /// <summary>
        /// Gets the OperationState. 
        /// </summary>
        /// <value>The OperationState.</value>
        public OperationState OperationState { get; protected set; }

        /// <summary>
        /// Gets the consumption year of the consumable case.
        /// </summary>
        /// <value>The year of the ConsumptionInterval.</value>
        public uint ConsumptionYear { get; protected set; }

        /// <summary>
        /// Gets the consumption month of the consumable case.
        /// </summary>
        /// <value>The month of the ConsumptionInterval.</value>
        public uint ConsumptionMonth { get; protected set; }

        /// <summary>
        /// Gets the maximum count of cases that are usable (MaxCount = FreeCount + UsedCount + Reserved).
        /// </summary>
        public uint MaxCount { get; protected set; }


        /// <summary>
        /// Gets the free count of cases (FreeCount = MaxCount - (UsedCount + Reserved)).
        /// </summary>
        public uint FreeCount { get; protected set; }


        /// <summary>
        /// Gets the used count of cases (UsedCount = MaxCount - (FreeCount + Reserved)).
        /// </summary>
        public uint UsedCount { get; protected set; }


        /// <summary>
        /// Gets the reserved count of cases (ReservedCount = MaxCount - (FreeCount + UsedCount));
        /// </summary>
        public uint ReservedCount { get; protected set; }
    }
}

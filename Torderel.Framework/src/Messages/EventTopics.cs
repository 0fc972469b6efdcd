using System;
using Torderel.Framework.EventModel;

namespace Torderel.Framework.Messages
{
    /// <summary>
    /// Event topics used by the messaging infrastructure.    
    /// </summary>
    public static class EventTopics
    {
        /// <summary>
        /// topic://Messages/MessageGoToLink - use LinkExecuteRequest instead    
        /// </summary>
        [Obsolete("Use LinkExecuteRequest instead")]
        public const string MessageGoToLink = "topic://Messages/MessageGoToLink";

        /// <summary>
        /// LinkExecuteRequest    
        /// </summary>
        public const string LinkExecuteRequest = "topic://Messages/LinkExecuteRequest";

        /// <summary>
        /// topic://Messages/MessageHelpRequested    
        /// </summary>
        public const string MessageHelpRequested = "topic://Messages/MessageHelpRequested";

        /// <summary>
        /// topic://Messages/MessageTurnedOff    
        /// </summary>
        public const string MessageTurnedOff = "topic://Messages/MessageTurnedOff";

        /// <summary>
        /// topic://Messages/MessagesAdded    
        /// </summary>
        public const string MessagesAdded = "topic://Messages/MessagesAdded";

        /// <summary>
        /// topic://Messages/MessageFilterChanged    
        /// </summary>
        public const string MessagesFilterChanged = "topic://Messages/MessageFilterChanged";

        /// <summary>
        /// topic://Messages/MessageStateChanged    
        /// </summary>
        public const string MessageStateChanged = "topic://Messages/MessageStateChanged";

        /// <summary>
        /// topic://Messages/StructuringCriteriumChanged    
        /// </summary>
        public const string StructuringCriteriumChanged = "topic://Messages/StructuringCriteriumChanged"; 
    }
}

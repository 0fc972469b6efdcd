using System;

namespace Torderel.Framework.Licensing
{
    /// <summary>
    /// Provides information about a consumer.
    /// Licensing API v1.2
    /// 
    /// </summary>
    public class ConsumerInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConsumerInfo"/> class.
        /// </summary>
        protected ConsumerInfo()
        {
        }

        /// <summary>
        /// Gets the Timestamp (Time of consumption).
        /// </summary>
        /// <value>DateTime (UTC).</value>
        public DateTime Timestamp { get; protected set; }

        /// <summary>
        /// Gets the Consumer.
        /// </summary>
        /// <value>Contains the Account.</value>
        public string Consumer { get; protected set; }

        /// <summary>
        /// Gets the PC-Name.
        /// </summary>
        /// <value>Contains the WorkspaceName.</value>
        public string WSName { get; protected set; }

        /// <summary>
        /// Gets the SoftwaremanagerId (SWMId).
        /// </summary>
        public uint SwmId { get; protected set; }

        /// <summary>
        /// Gets information out of TakeCase's applicationSpecificInfo.
        /// </summary>
        public string ApplicationSpecificInfo { get; protected set; }
    }
}

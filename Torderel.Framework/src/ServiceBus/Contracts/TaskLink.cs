using System.Collections.Generic;
using System.Runtime.Serialization;
using Torderel.Framework.ServiceBus.Crosscut;

namespace Torderel.Framework.ServiceBus.Contracts
{
    /// <summary>
    /// Torderel.Framework.ServiceBus.Contracts.TaskLink
    /// </summary>
    [DataContract (Namespace = "http://xml.torderel.de/Framework/ServiceBus/Contracts/V01")]
    [DsbKnownType]
    public class TaskLink : BusinessObject
    {
        private IList<TaskLinkItem> _linkItems;

        /// <summary>
        /// Gets the link item container.
        /// </summary>
        [DataMember]
        public IList<TaskLinkItem> LinkItems
        {
            // Created on first access. There is no setter, so the serializer and callers add items
            // to this list. The getter therefore never returns null, even after deserialization
            // skips constructors and field initializers.
            get { return _linkItems ?? (_linkItems = new List<TaskLinkItem>()); }
        }

        /// <summary>
        /// Gets or sets the type of the link used for storage compatibility to TM.
        /// </summary>
        [DataMember]
        public string LinkTypeKey { get; set; }

        /// <summary>
        /// Gets or sets the name of the id key used for storage and navigation.
        /// </summary>
        [DataMember]
        public string IdKeyName { get; set; }

        /// <summary>
        /// Gets or sets the display name.
        /// </summary>
        [DataMember]
        public string ObjectDisplayName { get; set; }

        /// <summary>
        /// Gets or sets the image path used to display the type.
        /// </summary>
        [DataMember]
        public string LinkTypeImage { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is visible.
        /// </summary>
        /// <value><c>true</c> if visible; otherwise, <c>false</c>.</value>
        [DataMember]
        public bool Visible { get; set; }
    }
}

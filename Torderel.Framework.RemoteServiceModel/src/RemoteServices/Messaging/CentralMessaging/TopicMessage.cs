using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Torderel.Framework.RemoteServices.Messaging.CentralMessaging
{
    /// <summary>
    /// Info about a message that is transferred via TorderelMessaging
    /// </summary>
    [DataContract(Namespace = "http://xml.vendor.example/Framework/RemoteServices/Messaging/CentralMessaging/v01")]
    public class TopicMessage : ITopicMessage
    {
        #region Properties

        /// <summary>
        /// Gets or sets the message type.
        /// </summary>
        /// <value>The message type.</value>
        [DataMember]
        public MessageType MessageType { get; set; }

        /// <summary>
        /// Gets or sets the topic's name.
        /// </summary>
        /// <value>The topic's name.</value>
        [DataMember]
        public string TopicName { get; set; }

        /// <summary>
        /// Gets or sets the session id.
        /// </summary>
        /// <value>The session id.</value>
        [DataMember]
        public string SessionId { get; set; }

        /// <summary>
        /// Gets or sets the int value associated with this message.
        /// </summary>
        /// <value>The int content.</value>
        [DataMember]
        public int? IntContent { get; set; }

        /// <summary>
        /// Gets or sets the string value associated with this message.
        /// </summary>
        /// <value>The string content.</value>
        [DataMember]
        public string StringContent { get; set; }

        /// <inheritdoc />
        public byte[] GetByteArrayContent()
        {
            byte[] result = null;
            if (this.byteArrayContent != null)
            {
                // A copy is returned so that callers cannot change the stored bytes through the
                // result; each call allocates a new array.
                result = (byte[])this.byteArrayContent.Clone();
            }
            return result;
        }

        /// <summary>
        /// Internal so that content is only set through the factory; any earlier content is dropped
        /// before the copy is taken.
        /// </summary>
        internal void SetByteArrayContent(byte[] byteArray)
        {
            this.byteArrayContent = null;
            if (byteArray != null)
            {
                this.byteArrayContent = (byte[])byteArray.Clone();
            }
        }

        /// <inheritdoc />
        public IDictionary<string, string> GetTableContent()
        {
            IDictionary<string, string> result = null;
            if (this.tableContent != null)
            {
                // A new dictionary is built on each call, so edits to the result never reach the
                // stored table.
                result = new Dictionary<string, string>(this.tableContent);
            }
            return result;
        }

        internal void SetTableContent(IDictionary<string, string> dict)
        {
            this.tableContent = null;
            if (dict != null)
            {
                // Copying into a concrete Dictionary keeps the serialized field one fixed type
                // whatever IDictionary the caller passed; a dictionary with a custom comparer
                // loses it here.
                this.tableContent = new Dictionary<string, string>(dict);
            }
        }
        #endregion
        #region Fields
        /// <summary>
        /// The private fields are the data members rather than the Get/Set methods, so both
        /// contents still travel over the wire.
        /// </summary>
        [DataMember]
        private byte[] byteArrayContent;
        [DataMember]
        private Dictionary<string, string> tableContent;
        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.RemoteServices.Messaging.CentralMessaging;

namespace Torderel.Framework.RemoteServices.Messaging
{
    /// <summary>
    /// A factory to create <see cref="ITopicMessage">topic messages</see>
    /// </summary>
    public static class MessagingServiceFactory
    {
        /// <summary>
        /// Creates a topic message or an event notification
        /// </summary>
        /// <param name="messageType">The <see cref="MessageType"/> of the topic message to create.</param>
        /// <param name="topicName">The name of the topic to publish the message.</param>
        /// <param name="sessionId">The session id.</param>
        /// <param name="intContent">The integer content as <see cref="System.Nullable{T}"/>. Can be <c>null</c>.</param>
        /// <param name="stringContent">The string content. Can be <c>null</c> or empty.</param>
        /// <param name="byteArrayContent">The byte array content. Can be <c>null</c>.</param>
        /// <param name="tableContent">The table content as <see cref="IDictionary{TKey,TValue}"/>. Can be <c>null</c>.</param>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string", Justification = "WI15445")]
        public static ITopicMessage CreateTopicMessage(
            MessageType messageType, string topicName, string sessionId, int? intContent,
            string stringContent, byte[] byteArrayContent, IDictionary<string, string> tableContent)
        {
            // Only the plain properties are set in the initializer; the byte array and table go
            // through their setters so the message holds its own copies rather than the caller's
            // instances.
            var result = new TopicMessage
                         {
                             IntContent = intContent,
                             MessageType = messageType,
                             SessionId = sessionId,
                             StringContent = stringContent,
                             TopicName = topicName,
                         };
            // Both setters clone their input, so later changes the caller makes to the array or
            // dictionary it passed in do not reach the message; null leaves the content null.
            result.SetByteArrayContent(byteArrayContent);
            result.SetTableContent(tableContent);
            return result;
        }

        /// <summary>
        /// Creates a topic message or an event notification with an integer value as content.
        /// </summary>
        /// <param name="messageType">Specifies the type of the message.</param>
        /// <param name="topicName">The name of the topic to publish the message.</param>
        /// <param name="intContent">The integer content.</param>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int", Justification = "WI15445")]
        public static ITopicMessage CreateIntTopicMessage(MessageType messageType, string topicName, int intContent)
        {
            // Each single-content overload passes null for the session id and for every other
            // content slot, so exactly one content kind is set on the result.
            return CreateTopicMessage(messageType, topicName, null, intContent, null, null, null);
        }

        /// <summary>
        /// Creates a topic message or an event notification with a string as content.
        /// </summary>
        /// <param name="messageType">Specifies the type of the message.</param>
        /// <param name="topicName">The name of the topic to publish the message.</param>
        /// <param name="stringContent">The string content.</param>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "string", Justification = "WI15445")]
        public static ITopicMessage CreateStringTopicMessage(MessageType messageType, string topicName, string stringContent)
        {
            // An empty string is kept as it is; only the string slot is set, everything else stays
            // null.
            return CreateTopicMessage(messageType, topicName, null, null, stringContent, null, null);
        }

        /// <summary>
        /// Creates a topic message or an event notification with a byte array as content.
        /// </summary>
        /// <param name="messageType">Specifies the type of the message.</param>
        /// <param name="topicName">The name of the topic to publish the message.</param>
        /// <param name="byteArrayContent">The byte array content.</param>
        public static ITopicMessage CreateByteArrayTopicMessage(MessageType messageType, string topicName, byte[] byteArrayContent)
        {
            // The array is cloned by the setter, so the caller may reuse or change its buffer
            // after this returns.
            return CreateTopicMessage(messageType, topicName, null, null, null, byteArrayContent, null);
        }

        /// <summary>
        /// Creates a topic message or an event notification with a table (dictionary) as its content.
        /// </summary>
        /// <param name="messageType">Specifies the type of the message.</param>
        /// <param name="topicName">The name of the topic to publish the message.</param>
        /// <param name="tableContent">The table content.</param>
        public static ITopicMessage CreateTableTopicMessage(MessageType messageType, string topicName, IDictionary<string, string> tableContent)
        {
            // The table is copied into a new Dictionary, so keys added or removed later by the
            // caller do not show up in the message.
            return CreateTopicMessage(messageType, topicName, null, null, null, null, tableContent);
        }
    }
}

using System;

namespace Torderel.Sdd.Data.ClientInterfaces
{
    /// <summary>
    /// Class that contains informations for one ResponseMessage
    /// 
    /// Instances of this object are returned by the Response.Messages property.
    /// </summary>
    [System.Serializable]
    public abstract class ResponseMessage
    {
        /// <summary>
        /// Message text.
        /// </summary>
        public abstract string Message
        {
            // SerializableAttribute is not inherited, so each concrete message type needs its own
            // attribute to be sent by binary serialization or remoting. Message, MessageType and
            // AdditionalInformation can be changed by anyone who holds the instance.
            get;
            set;
        }

        /// <summary>
        /// Type of the message. It is recommended to map the message so given types.
        /// </summary>
        /// <remarks>
        /// <para>
        /// It is recommended to give one of the following values to the message type.
        /// </para>
        /// <para>
        /// <list type="bullet">
        ///     <item>
        ///     <term><c>Fatal</c></term>
        ///     <description>Identifies messages of fatal errors and serious errors that abort applications.</description>
        ///     </item>
        ///     <item>
        ///     <term><c>Error</c></term>
        ///     <description>Identifies error messages and locally-handled serious errors.</description>
        ///     </item>
        ///     <item>
        ///     <term><c>Warning</c></term>
        ///     <description>Identifies warnings for potentially harmful situations.</description>
        ///     </item>
        ///     <item>
        ///     <term><c>Info</c></term>
        ///     <description>Informational messages that highlight the progress of the application at a fine-grained level.</description>
        ///     </item>
        ///     <item>
        ///     <term><c>Debug</c></term>
        ///     <description>Fine-grained informational messages that are most useful to debug an application.</description>
        ///     </item>
        /// </list>
        /// </para>
        /// </remarks>
        public abstract string MessageType
        {
            // Nothing here enforces the five listed values. Any string, including null, may
            // arrive.
            get;
            set;
        }

        /// <summary>
        /// Additional information about the message.
        /// </summary>
        public abstract string AdditionalInformation
        {
            get;
            set;
        }

        /// <summary>
        /// Identifies the message.
        /// </summary>
        /// <remarks>
        /// Use the additional information to pass more details about the message.
        /// </remarks>
        public abstract string Id
        {
            // Callers can only read Id. How it is assigned is left to the implementation.
            get;
        }
    }
}

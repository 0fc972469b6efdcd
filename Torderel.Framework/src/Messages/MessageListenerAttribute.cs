using System;
using Torderel.Framework.Collections;

namespace Torderel.Framework.Messages
{
    /// <summary>
    /// Add this attribute to a class to make it an MessageListener.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class MessageListenerAttribute : TypeCatalogEntryAttribute
    {
        /// <summary>
		/// Initializes a new instance of the <see cref="MessageListenerAttribute"/> class.
        /// </summary>
        /// <param name="registrationKey">Registration key to identify the MessageListener</param>
        public MessageListenerAttribute(string registrationKey) : base(registrationKey)
        {
        }

        /// <summary>
		/// Initializes a new instance of the <see cref="MessageListenerAttribute"/> class.
        /// </summary>
        /// <param name="registrationType">Type to register. The type's full qualified name is the registration key.</param>
        public MessageListenerAttribute(Type registrationType) : base(registrationType)
        {
        }
    }
}

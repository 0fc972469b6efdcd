using System;

using Torderel.Framework.Collections;

namespace Torderel.Framework.Messages
{
    /// <summary>
    /// Add this attribute to a class to make it an MessageProvider.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class MessageProviderAttribute : TypeCatalogEntryAttribute
    {
        /// <summary>
		/// Initializes a new instance of the <see cref="MessageProviderAttribute"/> class.
        /// </summary>
        /// <param name="registrationKey">Registration key to identify the type <see cref="IMessageProvider"/>.</param>
        public MessageProviderAttribute(string registrationKey)
            : base(registrationKey)
        {
        }

        /// <summary>
		/// Initializes a new instance of the <see cref="MessageProviderAttribute"/> class.
        /// </summary>
        /// <param name="registrationType">Type to register. The type full qualified name will be the registration key.</param>
        public MessageProviderAttribute(Type registrationType)
            : base(registrationType)
        {
        }
    }
}

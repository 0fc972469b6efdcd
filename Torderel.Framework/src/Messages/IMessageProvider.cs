using Torderel.Framework.Collections;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Messages
{
    /// <summary>
    /// A provider of a message object.    
    /// </summary>
    public interface IMessageProvider : IKeyedObject
    {
        /// <summary>
        /// Gets a message object.
        /// </summary>
        /// <param name="messageId">The message id.</param>
        /// <returns>The message object.</returns>
        [CanBeNull]
        IMessageObject GetMessageObject([NotNull] string messageId);
    }
}

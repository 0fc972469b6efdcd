#region Using

using Torderel.Framework.Collections;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.PresentationModel.Workspaces;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.Utility;

#endregion // Using

namespace Torderel.Framework.Messages
{
    /// <summary>
    /// Holds the current values of the obsolete keys in MessagesConstants, which forward to these
    /// constants; changing a value here also changes what the old names resolve to.
    /// </summary>
    public static class MessagesDependencyResolutionKeys
    {
        /// <summary>
        /// The <see cref="Framework.Collections.DependencyObjectCollection"/> key of the <see cref="IMessageProvider"/> that 
        /// should be used instead of the <see cref="IMessageListener"/>'s default one.
        /// </summary>
        public const string MessageProviderKey = "providerKey";

        /// <summary>
        /// The <see cref="Framework.Collections.DependencyObjectCollection"/> key of the <see cref="IMessageListener"/> that is being rebuilt.
        /// </summary>
        public const string MessageListenerKey = "listenerKey";

        /// <summary>
        /// The <see cref="Framework.Collections.DependencyObjectCollection"/> key of the 
        /// <see cref="MessageProviderCustomParameters"/> that should be used to build the custom <see cref="IMessageProvider"/> with.
        /// </summary>
        public const string MessageProviderParameters = "providerCustomParameters";

        /// <summary>
        /// The <see cref="Framework.Collections.DependencyObjectCollection"/> key of the <see cref="IMessageListener"/>'s 
        /// <see cref="MessageListenerConfiguration"/> that should be used instead of the one that allready has been assigned.
        /// </summary>
        public const string MessageListenerParameters = "listenerCustomParameters";

        /// <summary>
        /// <see cref="UIWorkItem"/> into which the resources should be written.
        /// </summary>
        public const string MessageListenerWorkspaceWorkItem = "Torderel.Framework.Messages.WorkspaceWorkItem";

        /// <summary>
        /// The <see cref="UIWorkItem"/> that might be passed into the <see cref="IMessageProvider"/>.
        /// </summary>
        public const string CreationWorkItemDependencyKey = "Torderel.Framework.Messages.CreationWorkItem";

        /// <summary>
        /// Keys for further listener dependencies that have no obsolete counterpart in
        /// MessagesConstants.
        /// </summary>
        public const string MessageListenerDisplayItems = "listenerDisplayItems";
        public const string MessageListenerStructuringCriteria = "listenerStructuringCriteria";
        public const string MessageListenerMessageManager = "messageListenerMessageManager";
        public const string MessageListenerMessageFilters = "messageListenerMessageFilters";
    }
}

#region Using

using System;
using System.Linq;

#endregion // Using

namespace Torderel.Framework.Messages
{
    /// <summary>
    /// Holds a set of constants for messages management.
    /// </summary>
    public static class MessagesConstants
    {
        #region Dependency resolution keys

        /// <summary>
        /// The <see cref="Framework.Collections.DependencyObjectCollection"/> key of the <see cref="IMessageProvider"/> that 
        /// should be used instead of the <see cref="IMessageListener"/>'s default one.
        /// </summary>
        [Obsolete("Use MessagesDependencyResolutionKeys.MessageProviderKey instead")]
        public const string MessageProviderKey = MessagesDependencyResolutionKeys.MessageProviderKey;

        /// <summary>
        /// The <see cref="Framework.Collections.DependencyObjectCollection"/> key of the <see cref="IMessageListener"/> that is being rebuilt.
        /// </summary>
        [Obsolete("Use MessagesDependencyResolutionKeys.MessageListenerKey instead")]
        public const string MessageListenerKey = MessagesDependencyResolutionKeys.MessageListenerKey;

        /// <summary>
        /// The <see cref="Framework.Collections.DependencyObjectCollection"/> key of the 
        /// <see cref="MessageProviderCustomParameters"/> that should be used to build the custom <see cref="IMessageProvider"/> with.
        /// </summary>
        [Obsolete("Use MessagesDependencyResolutionKeys.MessageProviderParameters instead")]
        public const string MessageProviderParameters = MessagesDependencyResolutionKeys.MessageProviderParameters;

        /// <summary>
        /// The <see cref="Framework.Collections.DependencyObjectCollection"/> key of the <see cref="IMessageListener"/>'s 
        /// <see cref="MessageListenerConfiguration"/> that should be used instead of the one that allready has been assigned.
        /// </summary>
        [Obsolete("Use MessagesDependencyResolutionKeys.MessageListenerParameters instead")]
        public const string MessageListenerParameters = MessagesDependencyResolutionKeys.MessageListenerParameters;

        /// <summary>
        /// <see cref="UIWorkItem"/> into which the resources should be written.
        /// </summary>
        [Obsolete("Use MessagesDependencyResolutionKeys.MessageListenerWorkspaceWorkItem instead")]
        public const string MessageListenerWorkspaceWorkItem = MessagesDependencyResolutionKeys.MessageListenerWorkspaceWorkItem;

        /// <summary>
        /// The <see cref="UIWorkItem"/> that might be passed into the <see cref="IMessageProvider"/>.
        /// </summary>
        [Obsolete("Use MessagesDependencyResolutionKeys.CreationWorkItemDependencyKey instead")]
        public const string CreationWorkItemDependencyKey = MessagesDependencyResolutionKeys.CreationWorkItemDependencyKey;

        #endregion // Dependency resolution keys

        #region Xml file XPath handler keys

        /// <summary>
        /// Xml file name base. This name is used to construct a xpath that points to the message file.
        /// </summary>
        [Obsolete("Use MessageProviderCustomParamtereKeys.XmlFileNameBase instead")]
        public const string XmlFileNameBase = "fileNameBase";

        /// <summary>
        /// Default culture to use with the xml files. Use the value from resource streams if embedded
        /// in an assembly.
        /// </summary>
        [Obsolete("Use MessageProviderCustomParamtereKeys.DefaultCulture instead")]
        public const string DefaultCulture = "defaultCulture";

        #endregion // Xml file XPath handler keys

        #region Resource handler keys

        /// <summary>
        /// This property specifies if tokens containing resources, that try to resolve during construction of the
        /// <see cref="IMessageProvider"/>.
        /// </summary>
        [Obsolete("Use MessageProviderCustomParamtereKeys.ReplaceTokens instead")]
        public const string ReplaceTokens = "replaceTokens";

        /// <summary>
        /// The key value, under which a <see cref="IResourceHandler"/> has to be registered.
        /// </summary>
        [Obsolete("Use MessageProviderCustomParamtereKeys.ResourceDataHandlerKey instead")]
        public const string ResourceDataHandlerKey = "resourceDataHandlerRef";

        #endregion // Resource handler keys

        #region Database message provider keys

        /// <summary>
        /// The key value, under which a <see cref="Torderel.Framework.Data.IDatabaseConnection"/> has to be registered.
        /// </summary>
        [Obsolete("Use MessageProviderCustomParamtereKeys.DatabaseConnectionKey instead")]
        public const string DatabaseConnectionKey = "connectionRef";

        /// <summary>
        /// The key value of the table that holds the messages.
        /// </summary>
        [Obsolete("Use MessageProviderCustomParamtereKeys.DatabaseTable instead")]
        public const string DatabaseTable = "messageTable";

        #endregion // Database message provider keys

        #region Deprecated message listener keys

        /// <summary>
        /// Kept so that existing references still compile; no current key replaces it.
        /// </summary>
        [Obsolete("No longer supported, not needed.")]
        public const string MessageAllCategoriesListeners = "allCategoryListeners";

        /// <summary>
        /// Kept so that existing references still compile; no current key replaces it.
        /// </summary>
        [Obsolete("No longer supported, not needed.")]
        public const string MessageCategoryListeners = "listeners";

        #endregion // Deprecated message listener keys

        #region MessageListenerConfiguration keys

        /// <summary>
        /// The keys below name entries of a message listener configuration, and their text must
        /// match the configured names exactly.
        /// </summary>
        public const string WorkspaceKeyRef = "workspaceKeyRef";
        public const string SmartPartTypeKeyRef = "smartPartTypeKeyRef";
        public const string DefaultSettingsContextKeyRef = "defaultSettingsContextKeyRef";

        /// <summary>
        /// Same text as DefaultSettingsContextKeyRef, so both names read and write the same entry
        /// and must not be given different values.
        /// </summary>
        [Obsolete("Use DefaultSettingsContextKeyRef instead.")]
        public const string DefaultGridSettingsContextKeyRef = "defaultSettingsContextKeyRef";

        public const string SettingsContextKeyRef = "settingsContextKeyRef";
        public const string SettingsKey = "settingsKey";
        public const string SortColumnKey = "sortColumnKeyRef";
        public const string SortDirection = "sortDirection";
        public const string StructuringCriteriumRef = "structuringCriteriumRef";
        /// <summary>
        /// Holds a different text than SupportsSubMessages, so configurations that still use the
        /// old name are not read through the new key.
        /// </summary>
        [Obsolete("Use SupportsSubMessages instead.")]
        public const string ShowSubMessages = "showSubMessages";
        public const string SupportsSubMessages = "supportsSubMessages";

        /// <summary>
        /// Key of the filter entry of a listener configuration.
        /// </summary>
        public const string MessageFilter = "messageFilter";
        
        #endregion // MessageListenerConfiguration keys

        /// <summary>
        /// Key (<see cref="EntryKey"/> of a local <see cref="Message"/> provider <see cref="Type"/>.
        /// </summary>
        public const string CommonResourcesMessageProviderKey = "Torderel.Framework.MessagesFromCommonResources";

        /// <summary>
        /// Key (<see cref="EntryKey"/>) of a standard message category.
        /// </summary>
        public const string DefaultMessageCategory = "Torderel.Framework.Messages.DefaultCategory";

        /// <summary>
        /// Key (<see cref="EntryKey"/> of the message printout program info.
        /// </summary>
        public const string PrintNameOfProgram = "Message.PrintNameOfProgram";

        /// <summary>
        /// Key (<see cref="EntryKey"/> of the specific identifier of the code where the message was raised.
        /// </summary>
        public const string PrintNameOfIdentifier = "Message.PrintNameOfIdentifier";

        /// <summary>
        /// Key (<see cref="EntryKey"/> of the result messages.
        /// </summary>
        public const string PrintNameOfResult = "Message.PrintNameOfResult";

        /// <summary>
        /// Key (<see cref="EntryKey"/>) of the user infos printout header in a messages printout.
        /// </summary>
        public const string PrintUserInfoInHeader = "Message.PrintUserInfoInHeader";
    }
}

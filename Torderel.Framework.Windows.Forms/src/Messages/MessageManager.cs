/*
 * Routes application messages from the providers that define them to the listeners that display
 * them. GetMessageObject fetches a message by id: it applies the configured providers once, asks
 * the providers in registration order, caches the first hit per id and hands out a clone. The Show
 * overloads all reach Show(workItem, message). That method skips turned-off messages, replaces
 * tokens, and then calls each listener chosen by GetListeners for the message's category. The
 * result is one entry per listener. Registration methods change the provider, listener, category
 * and criterion tables that these paths read. Provider changes also empty the cache.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;

using Torderel.Framework.Collections;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Messages;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.PresentationModel;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.Utility;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.Windows.Forms.Messages
{
	/// <summary>
	/// The message service: message providers deliver messages by id, categories route them to message listeners
	/// which show them. A message whose category names no listener (and no all-categories listener is set) is
	/// shown by the <see cref="MessageBoxMessageListener"/>. Turned-off messages are not shown.
	/// </summary>
	[Service(typeof(IMessageManager))]
	public class MessageManager : IMessageManager
	{
		/// <summary>
		/// A list of pairs rather than a dictionary, because the order of registration decides
		/// which provider answers first for an id.
		/// </summary>
		private readonly List<KeyValuePair<string, IMessageProvider>> providers = new List<KeyValuePair<string, IMessageProvider>>();
		private readonly Dictionary<string, IMessageListener> listeners = new Dictionary<string, IMessageListener>();
		private readonly Dictionary<string, IMessageCategory> categories = new Dictionary<string, IMessageCategory>();
		/// <summary>
		/// Keys of listeners that receive every message whatever its category, kept without
		/// duplicates.
		/// </summary>
		private readonly List<string> allCategoriesListeners = new List<string>();
		private readonly Dictionary<string, StructuringCriterium> structuringCriteria = new Dictionary<string, StructuringCriterium>();
		private readonly List<string> turnedOffMessages = new List<string>();
		/// <summary>
		/// First provider hit per message id. It holds originals, and callers only ever get clones
		/// of them.
		/// </summary>
		private readonly Dictionary<string, IMessageObject> cache = new Dictionary<string, IMessageObject>();
		/// <summary>
		/// Created on first need in GetListeners and reused afterwards.
		/// </summary>
		private IMessageListener defaultListener;
		private MessageManagerSetup setup;
		/// <summary>
		/// Set once ApplySetup has run, so the configured providers are added only once.
		/// </summary>
		private bool setupApplied;

		public MessageManager()
		{
			// Caching is on unless a caller turns it off.
			UseCache = true;
		}

		/// <summary>The work item the manager serves (the root work item); listeners and providers are built in it.</summary>
		[ServiceDependency(Required = false)]
		public WorkItem WorkItem { get; set; }

		/// <summary>
		/// The configured message providers (section Torderel.Framework.Messages.MessageManagerSetup); they are built
		/// at the first message asked for, when the work item and its type catalog are there.
		/// </summary>
		[ConfigurationDependency(typeof(MessageManagerSetup), NotPresentBehavior = NotPresentBehavior.Skip)]
		public MessageManagerSetup Setup
		{
			get { return this.setup; }
			set { this.setup = value; }
		}

		public bool UseCache { get; set; }

		public bool UseMessageVersions { get; set; }

		#region Registration

		public void AddAllCategoriesMessageListener(string listenerKey)
		{
			Guard.ArgumentNotNull(listenerKey, "listenerKey");
			// Adding the same key twice has no effect, so that listener is still called only once
			// per message.
			if (!this.allCategoriesListeners.Contains(listenerKey))
			{
				this.allCategoriesListeners.Add(listenerKey);
			}
		}

		public void RemoveAllCategoriesMessageListener(string listenerKey)
		{
			this.allCategoriesListeners.Remove(listenerKey);
		}

		public void AddMessageCategory(string key, IMessageCategory category)
		{
			Guard.ArgumentNotNull(key, "key");
			Guard.ArgumentNotNull(category, "category");
			// An existing category under the same key is replaced.
			this.categories[key] = category;
		}

		public IMessageCategory AddNewMessageCategory(string key, ICollection<string> listeners)
		{
			var category = new MessageCategory(key, listeners);
			AddMessageCategory(key, category);
			return category;
		}

		public void RemoveMessageCategory(string key)
		{
			this.categories.Remove(key);
		}

		public IMessageCategory GetMessageCategory(string categoryKey)
		{
			IMessageCategory category;
			return categoryKey != null && this.categories.TryGetValue(categoryKey, out category) ? category : null;
		}

		public void AddMessageListener(string key, IMessageListener listener)
		{
			Guard.ArgumentNotNull(key, "key");
			Guard.ArgumentNotNull(listener, "listener");
			this.listeners[key] = listener;
		}

		public IMessageListener AddNewMessageListener(string key, Type listenerType, WorkItem targetWorkItem, IDictionary<string, object> parameters)
		{
			Guard.ArgumentNotNull(listenerType, "listenerType");
			Guard.TypeIsAssignableFromType(typeof(IMessageListener), listenerType, "listenerType");

			// When there is no work item at all, the listener type needs a public parameterless
			// constructor for Activator.
			WorkItem workItem = targetWorkItem ?? WorkItem;
			var listener = workItem != null
				? (IMessageListener)workItem.Items.AddNew(listenerType, key)
				: (IMessageListener)Activator.CreateInstance(listenerType);
			// With a null key, the listener is registered under its own Key property.
			AddMessageListener(key ?? listener.Key, listener);
			return listener;
		}

		public IMessageListener AddNewMessageListener(string key, Type listenerType, WorkItem targetWorkItem, IList<DisplayItem> displayItems, IList<AdditionalPrintItem> additionalPrintItems, IDictionary<string, object> parameters)
		{
			return AddNewMessageListener(key, listenerType, targetWorkItem, parameters);
		}

		public IMessageListener AddNewMessageListener(string key, Type listenerType, WorkItem targetWorkItem, IList<DisplayItem> displayItems, IList<AdditionalPrintItem> additionalPrintItems, IDictionary<string, object> parameters, IList<string> structuringCriteria)
		{
			return AddNewMessageListener(key, listenerType, targetWorkItem, parameters);
		}

		public IMessageListener AddNewMessageListener(string key, Type listenerType, WorkItem targetWorkItem, IList<DisplayItem> displayItems, IList<AdditionalPrintItem> additionalPrintItems, IDictionary<string, object> parameters, IList<string> structuringCriteria, IList<MessageFilterAvailable> messageFilters)
		{
			return AddNewMessageListener(key, listenerType, targetWorkItem, parameters);
		}

		public IMessageListener AddNewMessageListener(string key, string typeKeyRef, WorkItem targetWorkItem, IDictionary<string, object> parameters)
		{
			// An unknown type key makes ResolveType throw MessageException before anything is
			// created.
			return AddNewMessageListener(key, ResolveType(typeKeyRef), targetWorkItem, parameters);
		}

		public IMessageListener AddNewMessageListener(string key, Type listenerType, IDictionary<string, object> parameters)
		{
			return AddNewMessageListener(key, listenerType, null, parameters);
		}

		public IMessageListener AddNewMessageListener(string key, string typeKeyRef, IDictionary<string, object> parameters)
		{
			return AddNewMessageListener(key, ResolveType(typeKeyRef), null, parameters);
		}

		public IMessageListener AddNewMessageListener(string key, string typeKeyRef, WorkItem targetWorkItem, IList<DisplayItem> displayItems, IList<AdditionalPrintItem> additionalPrintItems, IDictionary<string, object> parameters)
		{
			return AddNewMessageListener(key, ResolveType(typeKeyRef), targetWorkItem, parameters);
		}

		public IMessageListener AddNewMessageListener(string key, string typeKeyRef, WorkItem targetWorkItem, IList<DisplayItem> displayItems, IList<AdditionalPrintItem> additionalPrintItems, IDictionary<string, object> parameters, IList<string> structuringCriteria)
		{
			return AddNewMessageListener(key, ResolveType(typeKeyRef), targetWorkItem, parameters);
		}

		public IMessageListener AddNewMessageListener(string key, string typeKeyRef, WorkItem targetWorkItem, IList<DisplayItem> displayItems, IList<AdditionalPrintItem> additionalPrintItems, IDictionary<string, object> parameters, IList<string> structuringCriteria, IList<MessageFilterAvailable> messageFilters)
		{
			return AddNewMessageListener(key, ResolveType(typeKeyRef), targetWorkItem, parameters);
		}

		public IMessageListener GetMessageListener(string listenerKey, UIWorkItem targetWorkItem)
		{
			IMessageListener listener;
			return listenerKey != null && this.listeners.TryGetValue(listenerKey, out listener) ? listener : null;
		}

		public void RemoveMessageListener(string key)
		{
			this.listeners.Remove(key);
		}

		public void AddMessageProvider(string key, IMessageProvider provider)
		{
			Guard.ArgumentNotNull(key, "key");
			Guard.ArgumentNotNull(provider, "provider");
			// Removing first keeps keys unique in the list. A re-added key moves to the end of the
			// lookup order.
			RemoveMessageProvider(key);
			this.providers.Add(new KeyValuePair<string, IMessageProvider>(key, provider));
			// The cache is cleared because a different provider may now answer first for ids
			// already cached.
			this.cache.Clear();
		}

		public IMessageProvider AddNewMessageProvider(string key, Type providerType, IDictionary<string, object> parameters)
		{
			Guard.ArgumentNotNull(providerType, "providerType");
			Guard.TypeIsAssignableFromType(typeof(IMessageProvider), providerType, "providerType");

			IMessageProvider provider;
			// A type with a (string, IDictionary) constructor is built directly with its key and
			// parameters, using an empty dictionary for null. It is then added to the work item's
			// items under that key.
			if (providerType.GetConstructor(new[] { typeof(string), typeof(IDictionary<string, object>) }) != null)
			{
				// a provider built from its key and custom parameters (MessageProviderCustomParameterKeys)
				provider = (IMessageProvider)Activator.CreateInstance(providerType, key, parameters ?? new Dictionary<string, object>());
				if (WorkItem != null)
				{
					WorkItem.Items.Add(provider, key);
				}
			}
			else
			{
				// Other types are built through the work item, or by Activator with a
				// parameterless constructor when there is no work item.
				provider = WorkItem != null
					? (IMessageProvider)WorkItem.Items.AddNew(providerType, key)
					: (IMessageProvider)Activator.CreateInstance(providerType);
			}

			// A null key falls back to the provider's own Key.
			AddMessageProvider(key ?? provider.Key, provider);
			return provider;
		}

		public IMessageProvider AddNewMessageProvider(string key, string typeKeyRef, IDictionary<string, object> parameters)
		{
			return AddNewMessageProvider(key, ResolveType(typeKeyRef), parameters);
		}

		public IMessageProvider GetMessageProvider(string providerKey)
		{
			// For an unknown key, FirstOrDefault yields a default pair whose Value is null, so the
			// result is null.
			return this.providers.FirstOrDefault(p => p.Key == providerKey).Value;
		}

		public void RemoveMessageProvider(string key)
		{
			this.providers.RemoveAll(p => p.Key == key);
			this.cache.Clear();
		}

		public void AddStructuringCriterium(StructuringCriterium structuringCriterium)
		{
			Guard.ArgumentNotNull(structuringCriterium, "structuringCriterium");
			// The key comes from the criterion's IKeyedObject interface. A criterion with the same
			// key is replaced.
			this.structuringCriteria[((IKeyedObject)structuringCriterium).Key] = structuringCriterium;
		}

		public StructuringCriterium GetStructuringCriterium(string key)
		{
			StructuringCriterium criterium;
			return key != null && this.structuringCriteria.TryGetValue(key, out criterium) ? criterium : null;
		}

		public void RemoveStructuringCriterium(string key)
		{
			this.structuringCriteria.Remove(key);
		}

		public ReadOnlyCollection<string> AllCategoriesMessageListeners
		{
			get { return this.allCategoriesListeners.AsReadOnly(); }
		}

		public Collections.ReadOnlyDictionary<string, IMessageCategory> MessageCategories
		{
			get { return new Collections.ReadOnlyDictionary<string, IMessageCategory>(this.categories); }
		}

		public Collections.ReadOnlyDictionary<string, IMessageListener> MessageListeners
		{
			get { return new Collections.ReadOnlyDictionary<string, IMessageListener>(this.listeners); }
		}

		public Collections.ReadOnlyDictionary<string, IMessageProvider> MessageProviders
		{
			// Builds a new dictionary on each get. ToDictionary cannot meet a duplicate key,
			// because AddMessageProvider keeps keys unique.
			get { return new Collections.ReadOnlyDictionary<string, IMessageProvider>(this.providers.ToDictionary(p => p.Key, p => p.Value)); }
		}

		public Collections.ReadOnlyDictionary<string, StructuringCriterium> StructuringCriteriaCollection
		{
			get { return new Collections.ReadOnlyDictionary<string, StructuringCriterium>(this.structuringCriteria); }
		}

		#endregion

		#region Messages

		public IMessageCollection CreateMessageCollection()
		{
			return new MessageCollection();
		}

		public IMessageObject CreateMessageObject(string messageId)
		{
			return new MessageObject(messageId);
		}

		public IMessageObject GetMessageObject(string messageId)
		{
			return GetMessageObject(messageId, MessageNotFoundBehaviour.Null);
		}

		public IMessageObject GetMessageObject(string messageId, MessageNotFoundBehaviour behaviour)
		{
			return GetMessageObject(messageId, behaviour, false);
		}

		/// <summary>
		/// A copy of the message the first provider delivers. A message nobody delivers is, as the behaviour says,
		/// null, a new message with the id as text, or a <see cref="MessageException"/>. A turned-off message is null
		/// unless asked for.
		/// </summary>
		public IMessageObject GetMessageObject(string messageId, MessageNotFoundBehaviour behaviour, bool getTurnedOffMessages)
		{
			// The turned-off check comes before ApplySetup, so asking for a turned-off message
			// neither loads providers nor touches the cache.
			if (!getTurnedOffMessages && IsMessageTurnedOff(messageId))
			{
				return null;
			}

			// Configured providers are created here, on the first lookup, rather than when Setup
			// is injected.
			ApplySetup();
			IMessageObject message = null;
			// A null id never reaches the cache or the providers and goes straight to the
			// not-found behaviour.
			if (messageId != null && UseCache && this.cache.TryGetValue(messageId, out IMessageObject cached))
			{
				message = cached;
			}
			else if (messageId != null)
			{
				// The loop runs over a snapshot array, so a provider that registers or removes
				// providers during its lookup does not break the enumeration.
				foreach (KeyValuePair<string, IMessageProvider> provider in this.providers.ToArray())
				{
					message = provider.Value.GetMessageObject(messageId);
					if (message != null)
					{
						break;
					}
				}

				// Only hits are cached. An id no provider knows is asked again next time.
				if (message != null && UseCache)
				{
					this.cache[messageId] = message;
				}
			}

			if (message != null)
			{
				// The clone keeps callers' changes, such as text parameters or token replacement,
				// away from the cached original.
				var copy = (IMessageObject)message.Clone();
				// Only reachable as true when getTurnedOffMessages was passed, and this marks such
				// a copy as turned off.
				copy.IsTurnedOff = IsMessageTurnedOff(messageId);
				return copy;
			}

			switch (behaviour)
			{
				// The new message has the id as its text and identification, so showing an unknown
				// id displays the id itself.
				case MessageNotFoundBehaviour.CreateNew:
					IMessageObject created = CreateMessageObject(messageId);
					created.Text = messageId;
					return created;
				case MessageNotFoundBehaviour.Throw:
					throw new MessageException(string.Format(CultureInfo.CurrentCulture, "The message '{0}' is not known to any message provider.", messageId));
				default:
					return null;
			}
		}

		public bool IsMessageTurnedOff(string messageId)
		{
			// A null id is never turned off.
			return messageId != null && this.turnedOffMessages.Contains(messageId);
		}

		public void SetMessageDisplaySettings(string messageId, bool displayMessage)
		{
			Guard.ArgumentNotNull(messageId, "messageId");
			// Turning a message on removes it from the list. Turning it off adds it once.
			if (displayMessage)
			{
				this.turnedOffMessages.Remove(messageId);
			}
			else if (!this.turnedOffMessages.Contains(messageId))
			{
				this.turnedOffMessages.Add(messageId);
			}
		}

		public ReadOnlyCollection<string> TurnedOffMessages
		{
			get { return this.turnedOffMessages.AsReadOnly(); }
		}

		#endregion

		#region Show

		public ReadOnlyCollection<object> Show(string messageId, params object[] parameters)
		{
			return Show((UIWorkItem)null, messageId, parameters);
		}

		public TListenerResult Show<TListenerResult>(string messageId, params object[] parameters)
		{
			return FirstResult<TListenerResult>(Show(messageId, parameters));
		}

		public ReadOnlyCollection<object> Show(IMessageCollection messages)
		{
			return Show((UIWorkItem)null, messages, null, false);
		}

		public TListenerResult Show<TListenerResult>(IMessageCollection messages)
		{
			return FirstResult<TListenerResult>(Show(messages));
		}

		public ReadOnlyCollection<object> Show(IMessageCollection messages, string messageCategory)
		{
			return Show((UIWorkItem)null, messages, messageCategory, false);
		}

		public TListenerResult Show<TListenerResult>(IMessageCollection messages, string messageCategory)
		{
			return FirstResult<TListenerResult>(Show(messages, messageCategory));
		}

		public ReadOnlyCollection<object> Show(IMessageCollection messages, string messageCategory, bool append)
		{
			return Show((UIWorkItem)null, messages, messageCategory, append);
		}

		public TListenerResult Show<TListenerResult>(IMessageCollection messages, string messageCategory, bool append)
		{
			return FirstResult<TListenerResult>(Show(messages, messageCategory, append));
		}

		public ReadOnlyCollection<object> Show(IMessageObject message)
		{
			return Show((UIWorkItem)null, message);
		}

		public TListenerResult Show<TListenerResult>(IMessageObject message)
		{
			return FirstResult<TListenerResult>(Show(message));
		}

		/// <summary>
		/// Shows the message with the id (a new one with the id as text when no provider knows it), its text
		/// parameters set to <paramref name="parameters"/>.
		/// </summary>
		public ReadOnlyCollection<object> Show(UIWorkItem workItem, string messageId, params object[] parameters)
		{
			// The result is null only when the id is turned off, because CreateNew covers unknown
			// ids. A turned-off message therefore gives an empty result.
			IMessageObject message = GetMessageObject(messageId, MessageNotFoundBehaviour.CreateNew);
			if (message == null)
			{
				return new ReadOnlyCollection<object>(new List<object>());
			}

			if (parameters != null && parameters.Length > 0)
			{
				// These parameters replace any text parameters the provider's message had.
				message.SetTextParams(parameters);
			}

			return Show(workItem, message);
		}

		public TListenerResult Show<TListenerResult>(UIWorkItem workItem, string messageId, params object[] parameters)
		{
			return FirstResult<TListenerResult>(Show(workItem, messageId, parameters));
		}

		public ReadOnlyCollection<object> Show(UIWorkItem workItem, IMessageCollection messages)
		{
			return Show(workItem, messages, null, false);
		}

		public TListenerResult Show<TListenerResult>(UIWorkItem workItem, IMessageCollection messages)
		{
			return FirstResult<TListenerResult>(Show(workItem, messages));
		}

		public ReadOnlyCollection<object> Show(UIWorkItem workItem, IMessageCollection messages, string messageCategory)
		{
			return Show(workItem, messages, messageCategory, false);
		}

		public TListenerResult Show<TListenerResult>(UIWorkItem workItem, IMessageCollection messages, string messageCategory)
		{
			return FirstResult<TListenerResult>(Show(workItem, messages, messageCategory));
		}

		/// <summary>
		/// Shows a collection as one message: the messages not turned off become its sub-messages; with one message
		/// it is shown directly. The category is the given one, or that of the first message.
		/// </summary>
		public ReadOnlyCollection<object> Show(UIWorkItem workItem, IMessageCollection messages, string messageCategory, bool append)
		{
			Guard.ArgumentNotNull(messages, "messages");
			// A message is dropped if it carries its own IsTurnedOff flag or if its id is on the
			// turned-off list.
			List<IMessageObject> visible = messages.Where(m => !m.IsTurnedOff && !IsMessageTurnedOff(m.MessageId)).ToList();
			if (visible.Count == 0)
			{
				return new ReadOnlyCollection<object>(new List<object>());
			}

			IMessageObject message;
			// A single visible message is shown itself, so the category assignment below changes
			// the caller's object.
			if (visible.Count == 1)
			{
				message = visible[0];
			}
			else
			{
				// Several messages are wrapped in a container with an empty id. It takes the first
				// visible message's title and severity, holds all visible messages as
				// sub-messages, and offers only an Ok answer. For example, three visible errors
				// give one box with three lines and an OK button.
				message = CreateMessageObject(string.Empty);
				message.Title = visible[0].TitleWithReplacedParameters;
				message.Severity = visible[0].Severity;
				foreach (IMessageObject item in visible)
				{
					message.Messages.Add(item);
				}

				message.SetAnswers(MessageAnswerSet.Ok);
			}

			// An explicit category always wins. Otherwise the container, which starts with no
			// category, takes the first visible message's category.
			if (!string.IsNullOrEmpty(messageCategory))
			{
				message.Category = messageCategory;
			}
			else if (string.IsNullOrEmpty(message.Category))
			{
				message.Category = visible[0].Category;
			}

			return Show(workItem, message);
		}

		public TListenerResult Show<TListenerResult>(UIWorkItem workItem, IMessageCollection messages, string messageCategory, bool append)
		{
			return FirstResult<TListenerResult>(Show(workItem, messages, messageCategory, append));
		}

		/// <summary>
		/// Shows the message with each listener of its category and each all-categories listener, or with the
		/// message box listener when there is none; returns the listeners' results. A turned-off message is not shown.
		/// </summary>
		public ReadOnlyCollection<object> Show(UIWorkItem workItem, IMessageObject message)
		{
			Guard.ArgumentNotNull(message, "message");
			var results = new List<object>();
			// This check is repeated here because callers can reach this overload directly with a
			// turned-off message.
			if (message.IsTurnedOff || IsMessageTurnedOff(message.MessageId))
			{
				return results.AsReadOnly();
			}

			// The token replacer is looked up on the root of the given work item, or of the
			// manager's own work item when none is given. With neither, tokens stay as they are.
			var tokenReplacer = (workItem ?? WorkItem)?.RootWorkItem.Services.Get<ITokenReplacer>(false);
			if (tokenReplacer != null)
			{
				// Tokens are replaced in place on the message and its sub-messages before any
				// listener sees it.
				message.ReplaceTokens(tokenReplacer, message.Context);
			}

			foreach (IMessageListener listener in GetListeners(message.Category))
			{
				// Each listener is called in turn, and one result is added per listener in
				// listener order.
				results.Add(workItem != null ? listener.Show(workItem, message) : listener.Show(message));
			}

			return results.AsReadOnly();
		}

		public TListenerResult Show<TListenerResult>(UIWorkItem workItem, IMessageObject message)
		{
			return FirstResult<TListenerResult>(Show(workItem, message));
		}

		/// <summary>
		/// Shows a message made of the given parts and returns the first <see cref="MessageResult"/> a listener gives.
		/// </summary>
		public MessageResult Show(UIWorkItem workItem, string identification, string title, string text, MessageSeverity severity, MessageAnswerSet answers, string helpKey)
		{
			IMessageObject message = CreateMessageObject(identification);
			message.Identification = identification;
			message.Title = title;
			message.Text = text;
			message.HelpKey = helpKey;
			message.SetSeverity(severity);
			message.SetAnswers(answers);

			ReadOnlyCollection<object> results = Show(workItem, message);
			// Casting to a nullable makes an empty sequence yield null rather than the first enum
			// value, so the fallback to None applies. For example, a single listener returning a
			// non-MessageResult object gives None.
			return results.OfType<MessageResult>().Select(r => (MessageResult?)r).FirstOrDefault() ?? MessageResult.None;
		}

		#endregion

		private IEnumerable<IMessageListener> GetListeners(string category)
		{
			var keys = new List<string>();
			IMessageCategory messageCategory = GetMessageCategory(category);
			if (messageCategory != null)
			{
				// An unknown or null category contributes no listener keys.
				keys.AddRange(messageCategory.MessageListenerRefs);
			}

			// All-categories listeners follow the category's own listeners, and keys already
			// present are skipped. For example, category refs [A, B] and all-categories [B, C]
			// give [A, B, C].
			keys.AddRange(this.allCategoriesListeners.Where(k => !keys.Contains(k)));

			// Keys with no registered listener are silently skipped. With only A and C registered,
			// the example above yields A and C.
			List<IMessageListener> found = keys.Where(k => this.listeners.ContainsKey(k)).Select(k => this.listeners[k]).ToList();
			if (found.Count == 0)
			{
				// The message box listener is used only when no registered listener matched, so
				// every shown message reaches at least one listener.
				found.Add(this.defaultListener ?? (this.defaultListener = new MessageBoxMessageListener()));
			}

			return found;
		}

		private void ApplySetup()
		{
			if (this.setupApplied || this.setup == null)
			{
				return;
			}

			// The flag is set before the loop, so a provider that fails to build is not retried on
			// later lookups.
			this.setupApplied = true;
			foreach (MessageProviderSetup provider in this.setup.MessageProviders)
			{
				AddNewMessageProvider(provider.Key, provider.TypeKeyRef, provider.CustomParameters);
			}
		}

		private Type ResolveType(string typeKeyRef)
		{
			Guard.ArgumentNotNull(typeKeyRef, "typeKeyRef");
			// The root work item's type catalog is asked first. Type.GetType is tried only when no
			// catalog is present or the catalog does not know the key.
			Type type = WorkItem?.RootWorkItem.Services.Get<ITypeCatalog>(false)?.GetRegisteredType(typeKeyRef) ?? Type.GetType(typeKeyRef, false);
			if (type == null)
			{
				throw new MessageException(string.Format(CultureInfo.CurrentCulture, "The type '{0}' is not registered.", typeKeyRef));
			}

			return type;
		}

		private static TListenerResult FirstResult<TListenerResult>(ReadOnlyCollection<object> results)
		{
			// Returns the first result of the requested type, or its default value when no
			// listener gave one.
			return results.OfType<TListenerResult>().FirstOrDefault();
		}
	}
}

/*
 * Routes trace entries to listeners by category. Setups from configuration contexts are merged
 * once per setup object, and each merge adds formatters, then listeners, then categories. The
 * Write overloads call ShouldTrace before building an entry. Write(ITraceEntry) then resolves each
 * category key (exact key, then regex, then parent namespace) and also tries the all-events and
 * errors categories. Entries whose keys resolve to no category go to the all-categories listeners.
 * A shared list of processed listener keys makes sure each listener gets an entry once. Dispose
 * flushes and disposes the listeners and formatters, and detaches this manager from Tracer if it
 * is the current one.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Torderel.Framework.Collections;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.EventModel;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.Utility;
using Torderel.Framework.WorkItemModel;
using NotPresentBehavior = Torderel.Framework.ConfigurationModel.NotPresentBehavior;

namespace Torderel.Framework.Diagnostics
{
	/// <summary>
	/// The trace manager behind <see cref="Tracer"/>: it holds the trace listeners, formatters and
	/// categories and passes every trace entry to the listeners of the categories it belongs to
	/// (plus the all-events and errors categories and the listeners of all categories). Its setup
	/// comes from the <see cref="TraceManagerSetup"/> section of each configuration context.
	/// </summary>
	public sealed class TraceManager : ITraceManager
	{
		/// <summary>
		/// Listeners are keyed by the names that categories and the all-categories list refer to.
		/// Concurrent dictionaries let tracing go on while a setup is being merged.
		/// </summary>
		private readonly ConcurrentDictionary<string, TraceListener> traceListeners = new ConcurrentDictionary<string, TraceListener>();
		private readonly ConcurrentDictionary<string, ITraceFormatter> traceFormatters = new ConcurrentDictionary<string, ITraceFormatter>();
		private readonly ConcurrentDictionary<string, TraceCategory> traceCategories = new ConcurrentDictionary<string, TraceCategory>();
		/// <summary>
		/// Each key is both the pattern text and the key of the traceCategories entry that holds
		/// that pattern's settings.
		/// </summary>
		private readonly ConcurrentDictionary<string, Regex> regexCategories = new ConcurrentDictionary<string, Regex>();
		/// <summary>
		/// Items collect here until FlushContextItems writes them as one entry.
		/// </summary>
		private readonly ConcurrentDictionary<object, object> contextItems = new ConcurrentDictionary<object, object>();
		/// <summary>
		/// Guarded by a lock on the list itself; readers get a copy through
		/// AllCategoriesTraceListeners.
		/// </summary>
		private readonly List<string> allCategoriesTraceListeners = new List<string>();
		/// <summary>
		/// Holds the identity hash text of every setup object already merged.
		/// </summary>
		private readonly HashSet<string> mergedSetups = new HashSet<string>();
		/// <summary>
		/// Global level; an entry passes the global check when traceLevel &gt;= its level.
		/// </summary>
		private Level traceLevel = Level.Error;
		/// <summary>
		/// Set once by Dispose; from then on ShouldTrace, Write and activity tracing return at
		/// once.
		/// </summary>
		private bool disposed;

		public TraceManager()
		{
		}

		public event EventHandler<DataEventArgs<Level>> TraceLevelChanged;

		#region Properties

		/// <summary>
		/// Each get returns a snapshot copy; later additions or removals are not reflected in it.
		/// </summary>
		public Collections.ReadOnlyDictionary<string, TraceListener> TraceListeners
		{
			get { return new Collections.ReadOnlyDictionary<string, TraceListener>(new Dictionary<string, TraceListener>(traceListeners)); }
		}

		public Collections.ReadOnlyDictionary<string, TraceCategory> TraceCategories
		{
			get { return new Collections.ReadOnlyDictionary<string, TraceCategory>(new Dictionary<string, TraceCategory>(traceCategories)); }
		}

		public Collections.ReadOnlyDictionary<string, ITraceFormatter> TraceFormatters
		{
			get { return new Collections.ReadOnlyDictionary<string, ITraceFormatter>(new Dictionary<string, ITraceFormatter>(traceFormatters)); }
		}

		public ReadOnlyCollection<string> AllCategoriesTraceListeners
		{
			get
			{
				lock (allCategoriesTraceListeners)
				{
					return new List<string>(allCategoriesTraceListeners).AsReadOnly();
				}
			}
		}

		public TraceCategory AllEventsTraceCategory { get; set; }

		public TraceCategory ErrorsTraceCategory { get; set; }

		public Level TraceLevel
		{
			get { return traceLevel; }
			set
			{
				// Assigning the current value raises no event.
				if (traceLevel == value)
					return;
				traceLevel = value;
				TraceLevelChanged?.Invoke(this, new DataEventArgs<Level>(value));
			}
		}

		public bool TraceWarningsWhenCategoryIsMissing { get; set; }

		public WorkItem RootWorkItem { get; set; }

		public string Key { get; set; }

		public bool ActivityTracingEnabled { get; set; }

		public bool TracingEnabled { get; set; }

		/// <summary>
		/// The trace manager section of the configuration; merged into the running setup.
		/// </summary>
		[ConfigurationDependency(typeof(TraceManagerSetup), NotPresentBehavior = NotPresentBehavior.Skip)]
		public TraceManagerSetup Setup
		{
			set
			{
				// A missing section is skipped (NotPresentBehavior.Skip), so a null setup merges
				// nothing.
				if (value != null)
					MergeSetup(value, Key);
			}
		}

		#endregion

		/// <summary>
		/// Sets up the default state: tracing on, errors traced, no listeners yet.
		/// </summary>
		internal void Initialize()
		{
			TracingEnabled = true;
			ActivityTracingEnabled = false;
			// Goes through the setter, so TraceLevelChanged fires only if the level was not
			// already Error.
			TraceLevel = Level.Error;
		}

		/// <summary>
		/// Merges the setup of a configuration context added later.
		/// </summary>
		[OnSectionAddedFilteredByType(typeof(TraceManagerSetup))]
		public void OnConfigurationContextAdded([CanBeNull] object sender, SectionAddedEventArgs eventArgs)
		{
			var configurationManager = sender as IConfigurationManager;
			// Only a configuration manager as sender can read the added context's setup; any other
			// sender is ignored.
			if (configurationManager == null || eventArgs == null)
				return;
			TraceManagerSetup setup;
			if (configurationManager.TryRead(out setup, eventArgs.ConfigurationContext))
				MergeSetup(setup, Key);
		}

		/// <summary>
		/// Applies <paramref name="setup"/>: switches and level, formatters, listeners and
		/// categories. A setup object is merged once.
		/// </summary>
		internal void MergeSetup([NotNull] TraceManagerSetup setup, [CanBeNull] string applicationName)
		{
			Guard.ArgumentNotNull(setup, nameof(setup));
			// Setups of several applications may be merged at the same time; one merge runs at a time.
			lock (mergedSetups)
			{
				// RuntimeHelpers.GetHashCode uses object identity, not Equals, so two separate
				// setup objects with equal content are both merged.
				string identity = System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(setup).ToString(CultureInfo.InvariantCulture);
				if (!mergedSetups.Add(identity))
					return;
				MergeSetupLocked(setup);
			}
		}

		private void MergeSetupLocked([NotNull] TraceManagerSetup setup)
		{

			// Only the first setup that carries a key sets Key.
			if (!string.IsNullOrEmpty(setup.Key) && string.IsNullOrEmpty(Key))
				Key = setup.Key;

			// Each merged setup overwrites these switches, so the last merge decides them.
			TracingEnabled = setup.TracingEnabled;
			ActivityTracingEnabled = setup.ActivityTracingEnabled;
			TraceWarningsWhenCategoryIsMissing = setup.TraceWarningsWhenCategoryIsMissing;
			// The level is only ever raised here, so a later setup cannot narrow what passes the
			// global check.
			if (setup.TraceLevel > TraceLevel)
				TraceLevel = setup.TraceLevel;

			// Formatters are added before listeners, so every formatter a setup defines is
			// registered by the time its listeners are built.
			foreach (TraceFormatterSetup formatter in setup.TraceFormatters.Values)
			{
				// The first setup to define a key wins; later ones with the same key are skipped.
				if (!traceFormatters.ContainsKey(formatter.Key))
					AddNewTraceFormatter(formatter.Key, formatter.TypeKeyRef, formatter.CustomParameters ?? new Dictionary<string, object>());
			}

			foreach (TraceListenerSetup listener in setup.TraceListeners.Values)
			{
				if (!traceListeners.ContainsKey(listener.Key))
					AddNewTraceListener(listener.Key, listener.TypeKeyRef, listener.FormatterRef, listener.CustomParameters ?? new Dictionary<string, object>());
			}

			foreach (string listenerKey in setup.AllCategoriesTraceListeners)
				AddAllCategoriesTraceListener(listenerKey);

			foreach (TraceCategorySetup category in setup.TraceCategories.Values)
				MergeCategory(category);

			foreach (TraceCategorySetup category in setup.RegexTraceCategories.Values)
			{
				MergeCategory(category);
				// The pattern is also merged as an ordinary category under its own text; a
				// repeated key replaces the compiled regex.
				regexCategories[category.Key] = new Regex(category.Key, RegexOptions.Compiled | RegexOptions.CultureInvariant);
			}

			if (setup.AllEventsTraceCategory != null)
				AllEventsTraceCategory = MergeCategory(setup.AllEventsTraceCategory, AllEventsTraceCategory);
			if (setup.ErrorsTraceCategory != null)
				ErrorsTraceCategory = MergeCategory(setup.ErrorsTraceCategory, ErrorsTraceCategory);
		}

		#region Context items

		public void SetContextItem(object key, object value)
		{
			Guard.ArgumentNotNull(key, nameof(key));
			Guard.ArgumentNotNull(value, nameof(value));
			// Setting an existing key again replaces its value.
			contextItems[key] = value;
		}

		/// <summary>
		/// Writes the context items as one information entry and forgets them.
		/// </summary>
		public void FlushContextItems()
		{
			if (contextItems.IsEmpty)
				return;
			var items = new Dictionary<string, object>();
			foreach (KeyValuePair<object, object> item in contextItems)
				items[Convert.ToString(item.Key, CultureInfo.InvariantCulture)] = item.Value;
			contextItems.Clear();
			// This call goes through ShouldTrace, so nothing is written when Information is not
			// traced for the category, yet the items are already cleared.
			Write(Level.Information, Namespace.TraceCategory, (object)"Context", items);
		}

		#endregion

		#region ShouldTrace

		public bool ShouldTrace(ITraceEntry traceEntry)
		{
			if (traceEntry == null)
				return false;
			if (traceEntry.CategoryRefs == null || traceEntry.CategoryRefs.Count == 0)
				return ShouldTrace(traceEntry.TraceLevel, null, traceEntry.CustomLevel);
			// The entry passes if any one of its categories passes.
			return traceEntry.CategoryRefs.Any(category => ShouldTrace(traceEntry.TraceLevel, category, traceEntry.CustomLevel));
		}

		public bool ShouldTrace(Level level)
		{
			return ShouldTrace(level, null);
		}

		public bool ShouldTrace(Level level, string traceCategory)
		{
			return ShouldTrace(level, traceCategory, 0);
		}

		public bool ShouldTrace(Level level, string traceCategory, int customTraceLevel)
		{
			// Same early exits as Write(ITraceEntry).
			if (!TracingEnabled || disposed || level == Level.None)
				return false;

			TraceCategory category = ResolveCategory(traceCategory);
			if (category != null && CategoryPasses(category, level, customTraceLevel))
				return true;
			if (AllEventsTraceCategory != null && CategoryPasses(AllEventsTraceCategory, level, customTraceLevel))
				return true;
			if (IsError(level) && ErrorsTraceCategory != null && ErrorsTraceCategory.ShouldTrace(level))
				return true;
			// Unlike Write, this does not check whether the category resolved, so it can return
			// true for an entry that Write then hands to no listener.
			return traceLevel >= level && AllCategoriesTraceListeners.Count > 0;
		}

		#endregion

		#region Write

		public IMethodTrace TraceMethod(Level level, string traceCategory, object instance, params object[] parameters)
		{
			// A null result means nothing is traced; callers have to allow for it.
			if (!ShouldTrace(level, traceCategory))
				return null;
			return new MethodTrace(this, level, traceCategory, instance, parameters);
		}

		/// <summary>
		/// Passes the entry to every listener it is meant for, each listener once.
		/// </summary>
		public void Write(ITraceEntry traceEntry)
		{
			if (traceEntry == null || !TracingEnabled || disposed || traceEntry.TraceLevel == Level.None)
				return;

			// Listener keys that already received this entry; the list is passed to every
			// TraceData call and extended by the all-categories loop.
			var processed = new List<string>();
			Level level = traceEntry.TraceLevel;
			int customLevel = traceEntry.CustomLevel;
			bool categoryFound = false;

			if (traceEntry.CategoryRefs != null)
			{
				// ToList snapshots the keys before the loop starts.
				foreach (string categoryKey in traceEntry.CategoryRefs.ToList())
				{
					TraceCategory category = ResolveCategory(categoryKey);
					if (category == null)
						continue;
					// Set even when the category filters the entry out, so a resolved category
					// keeps the entry away from the all-categories listeners.
					categoryFound = true;
					if (CategoryPasses(category, level, customLevel))
						category.TraceData(traceEntry, processed);
				}
			}

			if (AllEventsTraceCategory != null && CategoryPasses(AllEventsTraceCategory, level, customLevel))
				AllEventsTraceCategory.TraceData(traceEntry, processed);

			// Only Critical and Error entries get here, and the errors category checks the level
			// alone, without the custom level.
			if (IsError(level) && ErrorsTraceCategory != null && ErrorsTraceCategory.ShouldTrace(level))
				ErrorsTraceCategory.TraceData(traceEntry, processed);

			// The listeners of all categories also get entries of categories that are not set up,
			// filtered by the global level.
			if (!categoryFound && traceLevel >= level)
			{
				foreach (string listenerKey in AllCategoriesTraceListeners)
				{
					// A listener already reached through a category is skipped, so it never gets
					// the entry twice.
					if (processed.Contains(listenerKey))
						continue;
					processed.Add(listenerKey);
					TraceListener listener;
					if (TryGetTraceListener(listenerKey, out listener) && listener != null)
						Tracer.TraceDataToListenerAndFlush(listener, traceEntry.CategoryRefs?.FirstOrDefault(), traceEntry);
				}
			}
		}

		public void Write(Level level, string traceCategory, object message)
		{
			// The check runs before the entry is built, so a filtered call creates nothing;
			// Write(ITraceEntry) then filters each category again.
			if (ShouldTrace(level, traceCategory))
				Write(new TraceEntry(level, traceCategory, message));
		}

		public void Write(Level level, string traceCategory, string format, params object[] args)
		{
			if (ShouldTrace(level, traceCategory))
				Write(new TraceEntry(level, traceCategory, format, args));
		}

		public void Write(Level level, string traceCategory, IDictionary<string, object> additionalInformation, string format, params object[] args)
		{
			if (!ShouldTrace(level, traceCategory))
				return;
			var entry = new TraceEntry(level, traceCategory, format, args);
			// Additional information is attached after construction; this constructor does not
			// take it.
			entry.AdditionalInfos = additionalInformation;
			Write(entry);
		}

		public void Write(Level level, string traceCategory, Exception exception)
		{
			if (ShouldTrace(level, traceCategory))
				Write(new TraceEntry(level, traceCategory, exception));
		}

		public void Write(Level level, string traceCategory, Exception exception, object additionalMessage)
		{
			if (ShouldTrace(level, traceCategory))
				Write(new TraceEntry(level, traceCategory, exception, additionalMessage));
		}

		public void Write(Level level, string traceCategory, Exception exception, string format, params object[] args)
		{
			if (ShouldTrace(level, traceCategory))
				Write(new TraceEntry(level, traceCategory, exception, format, args));
		}

		public void Write(Level level, string traceCategory, object message, IDictionary<string, object> additionalInformation)
		{
			if (ShouldTrace(level, traceCategory))
				Write(new TraceEntry(level, traceCategory, message, additionalInformation));
		}

		public void Write(Level level, string traceCategory, Exception exception, IDictionary<string, object> additionalInformation)
		{
			if (ShouldTrace(level, traceCategory))
				Write(new TraceEntry(level, traceCategory, exception, additionalInformation));
		}

		public void Write(Level level, string traceCategory, int customLevel, object message)
		{
			if (!ShouldTrace(level, traceCategory, customLevel))
				return;
			// A nonzero custom level makes CategoryPasses check the category's custom-level range;
			// 0 means no custom level.
			var entry = new TraceEntry(level, traceCategory, message) { CustomLevel = customLevel };
			Write(entry);
		}

		public void Write(Level level, string traceCategory, int customLevel, string format, params object[] args)
		{
			if (ShouldTrace(level, traceCategory, customLevel))
				Write(new TraceEntry(level, traceCategory, customLevel, format, args));
		}

		public void Write(Level level, string traceCategory, int customLevel, Exception exception)
		{
			if (ShouldTrace(level, traceCategory, customLevel))
				Write(new TraceEntry(level, traceCategory, customLevel, exception));
		}

		public void Write(Level level, string traceCategory, int customLevel, Exception exception, object additionalMessage)
		{
			if (!ShouldTrace(level, traceCategory, customLevel))
				return;
			var entry = new TraceEntry(level, traceCategory, exception, additionalMessage) { CustomLevel = customLevel };
			Write(entry);
		}

		public void Write(Level level, string traceCategory, int customLevel, Exception exception, string format, params object[] args)
		{
			if (!ShouldTrace(level, traceCategory, customLevel))
				return;
			var entry = new TraceEntry(level, traceCategory, exception, format, args) { CustomLevel = customLevel };
			Write(entry);
		}

		public void Write(Level level, string traceCategory, int customLevel, object message, IDictionary<string, object> additionalInformation)
		{
			if (!ShouldTrace(level, traceCategory, customLevel))
				return;
			var entry = new TraceEntry(level, traceCategory, message, additionalInformation) { CustomLevel = customLevel };
			Write(entry);
		}

		public void Write(Level level, string traceCategory, int customLevel, Exception exception, IDictionary<string, object> additionalInformation)
		{
			if (!ShouldTrace(level, traceCategory, customLevel))
				return;
			var entry = new TraceEntry(level, traceCategory, exception, additionalInformation) { CustomLevel = customLevel };
			Write(entry);
		}

		#endregion

		#region Activity tracing

		public IDisposable TraceActivity(string traceCategory)
		{
			// Each activity without a given id gets a new Guid.
			return TraceActivity(traceCategory, Guid.NewGuid(), (object)null);
		}

		public IDisposable TraceActivity(string traceCategory, object additionalMessage)
		{
			return TraceActivity(traceCategory, Guid.NewGuid(), additionalMessage);
		}

		public IDisposable TraceActivity(string traceCategory, Guid activityId, object additionalMessage)
		{
			Guard.ArgumentNotNull(traceCategory, nameof(traceCategory));
			// Null means the activity is not traced; a using statement accepts null, so callers
			// can wrap the result either way.
			if (!IsActivityTraced(traceCategory))
				return null;
			return new ActivityTrace(traceCategory, this, activityId, additionalMessage);
		}

		public IDisposable TraceActivity(string traceCategory, Guid activityId, string additionalMessage)
		{
			return TraceActivity(traceCategory, activityId, (object)additionalMessage);
		}

		public IDisposable TraceActivity(string traceCategory, string additionalMessage)
		{
			return TraceActivity(traceCategory, Guid.NewGuid(), (object)additionalMessage);
		}

		public IDisposable TraceActivity(string traceCategory, string format, params object[] args)
		{
			return TraceActivity(traceCategory, Guid.NewGuid(), format, args);
		}

		public IDisposable TraceActivity(string traceCategory, Guid activityId, string format, params object[] args)
		{
			Guard.ArgumentNotNull(traceCategory, nameof(traceCategory));
			Guard.ArgumentNotNull(format, nameof(format));
			if (!IsActivityTraced(traceCategory))
				return null;
			return new ActivityTrace(traceCategory, this, activityId, format, args);
		}

		private bool IsActivityTraced(string traceCategory)
		{
			if (!TracingEnabled || !ActivityTracingEnabled || disposed)
				return false;
			TraceCategory category;
			// TryGetTraceCategory falls back to the all-events category, so an unconfigured key is
			// activity-traced when that category has activity tracing on.
			return TryGetTraceCategory(traceCategory, out category) && category.ActivityTracingEnabled;
		}

		#endregion

		#region Listeners

		public bool TryGetTraceListener(string key, out TraceListener listener)
		{
			listener = null;
			// A null key returns false without throwing, unlike TryGetTraceFormatter.
			return key != null && traceListeners.TryGetValue(key, out listener);
		}

		public void AddTraceListener(string key, TraceListener listener)
		{
			Guard.ArgumentNotNull(key, nameof(key));
			Guard.ArgumentNotNull(listener, nameof(listener));
			// TryAdd means that of two concurrent adds with one key, exactly one succeeds and the
			// other throws.
			if (!traceListeners.TryAdd(key, listener))
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.Guard_KeyAlreadyExistsInDictionary, key, nameof(TraceListeners)), nameof(key));
		}

		public TraceListener AddNewTraceListener(string key, Type listenerType, string formatterRef, IDictionary<string, object> parameters)
		{
			Guard.ArgumentNotNull(key, nameof(key));
			Guard.ArgumentNotNull(listenerType, nameof(listenerType));
			Guard.TypeIsAssignableFromType(typeof(TraceListener), listenerType, nameof(listenerType));

			// Create matches these names against Dependency attributes on the injection
			// constructor's parameters.
			var values = new Dictionary<string, object>
			{
				{ "traceListenerKey", key },
				{ "traceListenerFormatterRef", formatterRef },
				{ "traceListenerParameters", parameters ?? new Dictionary<string, object>() }
			};
			var listener = (TraceListener)Create(listenerType, values);
			// The key becomes the listener's name when its constructor left the name empty.
			if (string.IsNullOrEmpty(listener.Name))
				listener.Name = key;
			AddTraceListener(key, listener);
			return listener;
		}

		public TraceListener AddNewTraceListener(string key, string typeKeyRef, string formatterRef, IDictionary<string, object> parameters)
		{
			// An unknown type is logged through this same manager, and the method returns null
			// instead of throwing.
			Type listenerType = ResolveType(typeKeyRef);
			if (listenerType == null)
			{
				Write(Level.Warning, Namespace.TraceCategory, "Trace listener {0}: the type {1} is not known.", key, typeKeyRef);
				return null;
			}
			return AddNewTraceListener(key, listenerType, formatterRef, parameters);
		}

		public void RemoveTraceListener(string key)
		{
			TraceListener listener;
			if (key != null && traceListeners.TryRemove(key, out listener))
			{
				// References in categories and in the all-categories list are removed before the
				// listener is disposed.
				foreach (TraceCategory category in traceCategories.Values)
					category.RemoveListenerRef(key);
				lock (allCategoriesTraceListeners)
					allCategoriesTraceListeners.Remove(key);
				listener.Dispose();
			}
		}

		public void AddAllCategoriesTraceListener(string listenerKey)
		{
			Guard.ArgumentNotNull(listenerKey, nameof(listenerKey));
			lock (allCategoriesTraceListeners)
			{
				if (allCategoriesTraceListeners.Contains(listenerKey))
					return;
				allCategoriesTraceListeners.Add(listenerKey);
			}
			// Only categories existing at this moment receive the reference.
			foreach (TraceCategory category in traceCategories.Values)
				category.AddListenerRef(listenerKey);
		}

		#endregion

		#region Formatters

		public bool TryGetTraceFormatter(string key, out ITraceFormatter formatter)
		{
			// Throws on a null key, unlike TryGetTraceListener.
			Guard.ArgumentNotNull(key, nameof(key));
			return traceFormatters.TryGetValue(key, out formatter);
		}

		public void AddTraceFormatter(string key, ITraceFormatter formatter)
		{
			Guard.ArgumentNotNull(key, nameof(key));
			Guard.ArgumentNotNull(formatter, nameof(formatter));
			if (!traceFormatters.TryAdd(key, formatter))
				throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.Guard_KeyAlreadyExistsInDictionary, key, nameof(TraceFormatters)), nameof(key));
		}

		public ITraceFormatter AddNewTraceFormatter(string key, Type formatterType, IDictionary<string, object> parameters)
		{
			Guard.ArgumentNotNull(key, nameof(key));
			Guard.ArgumentNotNull(formatterType, nameof(formatterType));
			Guard.TypeIsAssignableFromType(typeof(ITraceFormatter), formatterType, nameof(formatterType));

			var values = new Dictionary<string, object>
			{
				{ "traceFormatterKey", key },
				{ "traceFormatterParameters", parameters ?? new Dictionary<string, object>() }
			};
			var formatter = (ITraceFormatter)Create(formatterType, values);
			AddTraceFormatter(key, formatter);
			return formatter;
		}

		public ITraceFormatter AddNewTraceFormatter(string key, string typeKeyRef, IDictionary<string, object> parameters)
		{
			Type formatterType = ResolveType(typeKeyRef);
			if (formatterType == null)
			{
				Write(Level.Warning, Namespace.TraceCategory, "Trace formatter {0}: the type {1} is not known.", key, typeKeyRef);
				return null;
			}
			return AddNewTraceFormatter(key, formatterType, parameters);
		}

		public void RemoveTraceFormatter(string key)
		{
			ITraceFormatter formatter;
			// ConcurrentDictionary.TryRemove throws ArgumentNullException for a null key.
			if (traceFormatters.TryRemove(key, out formatter))
				(formatter as IDisposable)?.Dispose();
		}

		#endregion

		#region Categories

		public TraceCategory AddNewTraceCategory(string key, ICollection<string> listeners, Level level, int minCustomLevel, int maxCustomLevel, bool activityTracing)
		{
			Guard.ArgumentNotNull(key, nameof(key));
			var category = new TraceCategory(this, key, listeners ?? new string[0], level, minCustomLevel, maxCustomLevel, activityTracing);
			// The indexer replaces any category already stored under the key.
			traceCategories[key] = category;
			return category;
		}

		public TraceCategory AddNewTraceCategory(string key, ICollection<string> listeners, Level level)
		{
			// The full int range accepts every custom level, and activity tracing is off.
			return AddNewTraceCategory(key, listeners, level, int.MinValue, int.MaxValue, false);
		}

		public bool TryGetTraceCategory(string key, out TraceCategory traceCategory)
		{
			Guard.ArgumentNotNull(key, nameof(key));
			traceCategory = ResolveCategory(key);
			// An unresolved key falls back to the all-events category, so the result is false only
			// when neither exists.
			if (traceCategory == null && AllEventsTraceCategory != null)
				traceCategory = AllEventsTraceCategory;
			return traceCategory != null;
		}

		public void RemoveTraceCategory(string key)
		{
			TraceCategory removed;
			// A regex category lives in both dictionaries, so both are cleared; missing keys are
			// ignored.
			traceCategories.TryRemove(key, out removed);
			Regex regex;
			regexCategories.TryRemove(key, out regex);
		}

		#endregion

		public void Dispose()
		{
			// A second call returns at once.
			if (disposed)
				return;
			disposed = true;
			// The keys are snapshotted, and each listener is taken out with TryRemove, so one
			// removed at the same time elsewhere is simply skipped.
			foreach (string key in traceListeners.Keys.ToList())
			{
				TraceListener listener;
				if (traceListeners.TryRemove(key, out listener))
				{
					// I/O and already-disposed errors are swallowed, so one failing listener does
					// not stop the others from being flushed and disposed.
					try
					{
						listener.Flush();
						listener.Dispose();
					}
					catch (Exception ex) when (ex is ObjectDisposedException || ex is System.IO.IOException)
					{
					}
				}
			}
			foreach (ITraceFormatter formatter in traceFormatters.Values)
				(formatter as IDisposable)?.Dispose();
			traceFormatters.Clear();
			// Tracer is cleared only if it still points at this manager.
			if (ReferenceEquals(Tracer.InternalTraceManager, this))
				Tracer.TraceManager = null;
		}

		#region Implementation

		private static bool IsError(Level level)
		{
			return level == Level.Critical || level == Level.Error;
		}

		private static bool CategoryPasses(TraceCategory category, Level level, int customLevel)
		{
			// A custom level of 0 means none, so only the level is checked.
			return customLevel == 0 ? category.ShouldTrace(level) : category.ShouldTrace(level, customLevel);
		}

		/// <summary>
		/// The category of the key: the one set up under the key, else a regular-expression
		/// category matching it, else the one of the nearest parent namespace ("A.B" for "A.B.C").
		/// </summary>
		[CanBeNull]
		private TraceCategory ResolveCategory([CanBeNull] string key)
		{
			if (string.IsNullOrEmpty(key))
				return null;

			TraceCategory category;
			if (traceCategories.TryGetValue(key, out category))
				return category;

			// The first matching pattern in enumeration order wins, and ConcurrentDictionary
			// defines no order.
			foreach (KeyValuePair<string, Regex> regex in regexCategories)
			{
				if (regex.Value.IsMatch(key) && traceCategories.TryGetValue(regex.Key, out category))
					return category;
			}

			// For "A.B.C" the loop tries "A.B" and then "A" and stops when no dot is left. The
			// condition dot > 0 also stops at a leading dot, so the empty prefix is never looked
			// up.
			for (int dot = key.LastIndexOf('.'); dot > 0; dot = key.LastIndexOf('.', dot - 1))
			{
				if (traceCategories.TryGetValue(key.Substring(0, dot), out category))
					return category;
			}
			return null;
		}

		private TraceCategory MergeCategory(TraceCategorySetup setup)
		{
			TraceCategory existing;
			traceCategories.TryGetValue(setup.Key, out existing);
			return MergeCategory(setup, existing);
		}

		private TraceCategory MergeCategory(TraceCategorySetup setup, [CanBeNull] TraceCategory existing)
		{
			// A setup without a listener list merges as an empty list.
			var listeners = setup.TraceListeners ?? new List<string>();
			if (existing != null)
			{
				existing.MergeProperties(listeners, setup.TraceLevel, setup.MinCustomLevel, setup.MaxCustomLevel, setup.ActivityTracing);
				return existing;
			}
			// A null key is stored as the empty string.
			return AddNewTraceCategory(setup.Key ?? string.Empty, listeners, setup.TraceLevel, setup.MinCustomLevel, setup.MaxCustomLevel, setup.ActivityTracing);
		}

		/// <summary>
		/// Finds the type of a key: the type catalog of the root work item first, then the
		/// assembly-qualified or full name.
		/// </summary>
		[CanBeNull]
		private Type ResolveType([CanBeNull] string typeKeyRef)
		{
			if (string.IsNullOrEmpty(typeKeyRef))
				return null;

			ITypeCatalog catalog = RootWorkItem?.Services?.Get<ITypeCatalog>();
			Type type = null;
			try
			{
				// ReturnNull makes an unloadable plug-in type come back as null. Other exceptions
				// that may be caught are logged, and the lookup goes on with the fallbacks.
				type = catalog?.GetRegisteredType(typeKeyRef, TypePlugInNotLoadableBehavior.ReturnNull);
			}
			catch (Exception ex) when (ex.IsCatchingAllowed())
			{
				Write(Level.Warning, Namespace.TraceCategory, ex);
			}
			// Without an assembly qualifier, Type.GetType searches only the calling assembly and
			// the core library; this assembly is tried next.
			if (type == null)
				type = Type.GetType(typeKeyRef, false);
			if (type == null)
				type = typeof(TraceManager).Assembly.GetType(typeKeyRef, false);
			return type;
		}

		/// <summary>
		/// Creates a listener or formatter through its injection constructor: parameters named by a
		/// [Dependency(Name = ...)] get the matching value, the trace manager and token replacer
		/// parameters get those services; without an injection constructor the parameterless one
		/// is used.
		/// </summary>
		private object Create(Type type, IDictionary<string, object> namedValues)
		{
			// The first constructor marked InjectionConstructor is used, whether public or not.
			ConstructorInfo constructor = type.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(c => c.IsDefined(typeof(InjectionConstructorAttribute), false));
			if (constructor == null)
				return Activator.CreateInstance(type, true);

			ParameterInfo[] parameters = constructor.GetParameters();
			var arguments = new object[parameters.Length];
			for (int idx = 0; idx < parameters.Length; idx++)
			{
				ParameterInfo parameter = parameters[idx];
				var dependency = parameter.GetCustomAttributes(typeof(DependencyAttribute), false).Cast<DependencyAttribute>().FirstOrDefault();
				object value;
				// Priority: a named value from the Dependency attribute, then this manager, then
				// the token replacer, then any reference type taken from the root work item's
				// services. Other parameters stay null.
				if (dependency?.Name != null && namedValues.TryGetValue(dependency.Name, out value))
					arguments[idx] = value;
				else if (parameter.ParameterType == typeof(ITraceManager))
					arguments[idx] = this;
				else if (parameter.ParameterType == typeof(ITokenReplacer))
					arguments[idx] = RootWorkItem?.Services?.Get<ITokenReplacer>() ?? TokenReplacer.BootStrapTokenReplacer;
				else if (RootWorkItem?.Services != null && !parameter.ParameterType.IsValueType)
					arguments[idx] = RootWorkItem.Services.Get(parameter.ParameterType);
			}
			try
			{
				return constructor.Invoke(arguments);
			}
			catch (TargetInvocationException ex) when (ex.InnerException != null)
			{
				// The inner exception is rethrown with its own stack trace; the throw after it is
				// never reached and only ends the block.
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
				throw;
			}
		}

		#endregion
	}
}

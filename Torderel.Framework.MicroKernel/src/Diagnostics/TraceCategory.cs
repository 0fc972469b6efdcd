using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;

using Torderel.Framework.Collections;

namespace Torderel.Framework.Diagnostics
{
    /// <summary>
    /// Represents a trace category.
    /// A category is identified by its name and holds a trace level and upper and lower bounds for custom trace levels.
    /// Events or entries are to be send to exactly one category. The category send them to its destinations - a collection of trace listeners.
    /// In order to make a trace entry a category has to allow this trace entry by its own restrictions.
    /// </summary>
    public sealed class TraceCategory : IKeyedObject
    {
        /// <summary>
        /// Marks categories used as templates.
        /// </summary>
        internal const string TemplatePrefix = "@";

        private readonly ITraceManager traceManager;

        /// <summary>
        /// A collection of trace listener names bound to it.
        /// </summary>
        private readonly ConcurrentDictionary<string, object> traceListenerRefs;

        private Level level;
        private int maxCustomLevel;
        private int minCustomLevel;

        /// <summary>
        /// Initializes a new instance of the <see cref="TraceCategory" /> class.
        /// </summary>
        /// <param name="traceManager">The trace manager.</param>
        /// <param name="key">The category key.</param>
        /// <param name="listenerRefs">The trace listener refrence names.</param>
        /// <param name="level">The trace level.</param>
        /// <param name="minCustomLevel">Minimal level allowed for the custom trace entries.</param>
        /// <param name="maxCustomLevel">Maximal level allowed for the custom trace entries.</param>
        /// <param name="activityTracingEnabled"><c>True</c> if the activity tracing is enabled.</param>
        public TraceCategory(ITraceManager traceManager, string key, IEnumerable<string> listenerRefs, Level level, int minCustomLevel, int maxCustomLevel, bool activityTracingEnabled)
        {
            Guard.ArgumentNotNull(traceManager, "traceManager");

            this.traceManager = traceManager;
            this.Key = key;
            this.traceListenerRefs = new ConcurrentDictionary<string, object>();

            // Listeners shared by all categories are added first; TryAdd ignores duplicates, so
            // repeated names are kept once.
            foreach (string listenerKey in traceManager.AllCategoriesTraceListeners)
            {
                this.traceListenerRefs.TryAdd(listenerKey, null);
            }

            AddListenerRefs(listenerRefs);

            this.level = level;
            this.maxCustomLevel = maxCustomLevel;
            this.minCustomLevel = minCustomLevel;
            this.ActivityTracingEnabled = activityTracingEnabled;
        }

        /// <summary>
        /// Adds the given listener to this category.
        /// </summary>
        /// <param name="listenerRef">Name of the listener.</param>
        public void AddListenerRef(string listenerRef)
        {
            AddListenerRefs(new[] {listenerRef});
        }

        /// <summary>
        /// Adds the given listeners to this category.
        /// </summary>
        /// <param name="listenerRefs">Name of the listener.</param>
        public void AddListenerRefs(IEnumerable<string> listenerRefs)
        {
            // A null collection is ignored; a null entry inside it throws from
            // ConcurrentDictionary.
            if (listenerRefs == null)
            {
                return;
            }

            foreach (string listenerKey in listenerRefs)
            {
                this.traceListenerRefs.TryAdd(listenerKey, null);
            }
        }

        /// <summary>
        /// Removes the listener from the category.
        /// </summary>
        /// <param name="listenerRef">Name of the listener.</param>
        public void RemoveListenerRef(string listenerRef)
        {
            this.traceListenerRefs.TryRemove(listenerRef, out _);
        }

        /// <summary>
        /// Determines if the category can handle an entry with the given trace level.
        /// </summary>
        public bool ShouldTrace(Level traceLevel)
        {
            // Higher levels are more verbose; an entry passes when its level does not exceed the
            // category level.
            return this.Level >= traceLevel;
        }

        /// <summary>
        /// Determines if the category can handle an entry with the given trace level or custom trace level.
        /// </summary>
        public bool ShouldTrace(Level traceLevel, int customLevel)
        {
            // Custom level bounds are inclusive; example: min 1, max 5 lets 1 through 5 pass.
            return (this.level >= traceLevel) && (this.maxCustomLevel >= customLevel) && (customLevel >= this.minCustomLevel);
        }


        /// <summary>
        /// Returns a string that represents the current <see cref="TraceCategory"/>.
        /// </summary>
        /// <returns>
        /// A <see cref="string"/> that represents the current <see cref="TraceCategory"/>.
        /// </returns>
        public override string ToString()
        {
            return base.ToString() + ", " + this.Key;
        }

        /// <summary>
        /// Merges the properties of the category with the given ones. This includes activity tracing and all bounds for levels.
        /// </summary>
        /// <param name="listeners">The trace listener names.</param>
        /// <param name="traceLevel">The trace level.</param>
        /// <param name="minimalCustomLevel">Minimal level allowed for the custom trace entries.</param>
        /// <param name="maximalCustomLevel">Maximal level allowed for the custom trace entries.</param>
        /// <param name="activityTracing"><c>True</c> if the activity tracing is enabled.</param>
        public void MergeProperties(ICollection<string> listeners, Level traceLevel, int minimalCustomLevel, int maximalCustomLevel, bool activityTracing)
        {
            // Merging only widens: listeners are added, activity tracing is never switched off,
            // and bounds only grow.
            this.AddListenerRefs(listeners);
            if (activityTracing)
            {
                ActivityTracingEnabled = true;
            }

            if (this.level < traceLevel)
            {
                this.level = traceLevel;
            }

            if (this.maxCustomLevel < maximalCustomLevel)
            {
                this.maxCustomLevel = maximalCustomLevel;
            }

            if (this.minCustomLevel > minimalCustomLevel)
            {
                this.minCustomLevel = minimalCustomLevel;
            }
        }

        /// <summary>
        /// Traces the data.
        /// </summary>
        /// <param name="traceEntry">The trace entry.</param>
        public void TraceData(ITraceEntry traceEntry)
        {
            // A fresh list means no listener is skipped for this single call.
            this.TraceData(traceEntry, new List<string>());
        }

        /// <summary>
        /// Traces the data. 
        /// Avoids sending the trace data to trace listeners double registered to the category and therefore avoids the double message.
        /// </summary>
        /// <param name="traceEntry">The trace entry.</param>
        /// <param name="processedTraceListeners">The processed trace listeners.</param>
        [ContractAnnotation("traceEntry:null => halt")]
        public void TraceData([NotNull] ITraceEntry traceEntry, IList<string> processedTraceListeners)
        {
            // Callers tracing to several categories pass the same list so each listener receives
            // the entry once.
            Guard.ArgumentNotNull(traceEntry, "traceEntry");

            foreach (TraceListener listener in GetTraceListenersToUse(processedTraceListeners))
            {
                Tracer.TraceDataToListenerAndFlush(listener, this.Key, traceEntry);
            }
        }

        /// <summary>
        /// Activates or deactivates the Activity Tracing of this category.
        /// </summary>
        public bool ActivityTracingEnabled { get; set; }

        /// <summary>
        /// A trace level of this category.
        /// </summary>
        public Level Level
        {
            get { return this.level; }
            set { this.level = value; }
        }

        /// <summary>
        /// A collection of trace listener names bound to it.
        /// </summary>
        public ReadOnlyCollection<string> ListenerRefs
        {
            // Snapshot of the keys; later adds or removes do not change an earlier returned
            // collection.
            get { return new List<string>(this.traceListenerRefs.Keys).AsReadOnly(); }
        }

        /// <summary>
        /// Maximum allowed custom trace level.
        /// </summary>
        public int MaxCustomLevel
        {
            get { return this.maxCustomLevel; }
            set { this.maxCustomLevel = value; }
        }

        /// <summary>
        /// Minimum allowed custom trace level.
        /// </summary>
        public int MinCustomLevel
        {
            get { return this.minCustomLevel; }
            set { this.minCustomLevel = value; }
        }

        /// <summary>
        /// Gets the key of the category.
        /// </summary>
        public string Key { get; private set; }

        private IEnumerable<TraceListener> GetTraceListenersToUse(ICollection<string> processedTraceListeners)
        {
            ReadOnlyCollection<string> listenerNames = this.ListenerRefs;
            List<TraceListener> listenersToUse = new List<TraceListener>(listenerNames.Count);

            foreach (string listenerKey in listenerNames.Where(listenerKey => !processedTraceListeners.Contains(listenerKey)))
            {
                // Marked as processed even when lookup fails, so a missing listener is not looked
                // up again through other categories.
                processedTraceListeners.Add(listenerKey);
                if (this.traceManager.TryGetTraceListener(listenerKey, out TraceListener listener) && listener != null)
                {
                    listenersToUse.Add(listener);
                }
            }

            return listenersToUse;
        }
    }
}

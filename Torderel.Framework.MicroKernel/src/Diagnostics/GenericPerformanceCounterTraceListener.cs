using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text.RegularExpressions;

using Torderel.Framework;
using Torderel.Framework.ObjectBuilder;
using Torderel.Framework.ServiceModel;


namespace Torderel.Framework.Diagnostics
{
	/// <summary>
	/// Be able to monitor the entries of a trace category with performance counter categories.
	/// </summary>
	public sealed class GenericPerformanceCounterTraceListener : FormattedTraceListenerBase
    {
        #region ** fields

        private PerformanceCounter pc;
        private PerformanceCounter pcBase;
        private readonly Regex incrementRegex;
        private readonly Regex decrementRegex;
        private readonly CounterType counterType;
        private readonly object mutex = new object();

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="GenericPerformanceCounterTraceListener" /> class.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="traceFormatterKey">The trace formatter key.</param>
        /// <param name="traceManager">The trace manager.</param>
        public GenericPerformanceCounterTraceListener( string key, string traceFormatterKey, ITraceManager traceManager )
            : base( key, traceFormatterKey, traceManager )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GenericPerformanceCounterTraceListener" /> class.
        /// </summary>
        /// <param name="key">The key.</param>
        public GenericPerformanceCounterTraceListener( string key )
            : base( key, (ITraceFormatter) null )
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GenericPerformanceCounterTraceListener"/> class.
        /// </summary>
        /// <param name="key">
        ///		Identifier for the <see cref="TraceListenerSetting"/>.
        /// </param>
        /// <param name="formatterRef">
        ///     The Formatter Para.
        /// </param>
        /// <param name="parameters">
        ///     The additional parameters to use. Recognized keys are "hit", "base" and "counterType".
        /// </param>
        /// <param name="traceManager">
        ///     Adds ITraceManager object isntance as a TraceManagerDependency that needed while instantiating container.
        /// </param>
        [InjectionConstructor]
        public GenericPerformanceCounterTraceListener(
            [Dependency( Name = "traceListenerKey" )] string key,
            [Dependency( Name = "traceListenerFormatterRef" )] string formatterRef,
            [NotNull, Dependency( Name = "traceListenerParameters" )] IDictionary<string, object> parameters,
            [ServiceDependency( Required = false )] ITraceManager traceManager )
            : base(key, formatterRef, traceManager)
        {
            Guard.ArgumentNotNull( parameters, "parameters" );
            if (parameters.ContainsKey( "hit" ))
            {
                // Each parameter value must be a string; any other type throws
                // InvalidCastException during construction.
                this.incrementRegex = new Regex( (string) parameters["hit"], RegexOptions.Compiled );
            }

            if (parameters.ContainsKey( "base" ))
            {
                this.decrementRegex = new Regex( (string) parameters["base"], RegexOptions.Compiled );
            }

            if (parameters.ContainsKey( "counterType" ))
            {
                // The counter type name is matched case-insensitively; an unknown name throws
                // ArgumentException from Enum.Parse. When "counterType" is absent, the enum
                // default is kept.
                this.counterType = (CounterType) Enum.Parse( typeof( CounterType ), ( (string) parameters["counterType"] ), true );
            }
        }

		/// <summary>
		/// Writes the specified message.
		/// </summary>
		/// <param name="message">
		///     The message to write.
		/// </param>
		public override void Write( string message )
        {
            this.UpdateCounter( message );
        }

		/// <summary>
		/// Writes the line.
		/// </summary>
		/// <param name="message">
		///     The message to write.
		/// </param>
		public override void WriteLine( string message )
		{
			this.UpdateCounter( message );
        }

        /// <summary>
        /// Updates the counter.
        /// </summary>
        /// <param name="message">The message.</param>
        private void UpdateCounter(string message)
        {
            // Only the lazy creation of the counters is serialized; the Increment and Decrement
            // calls below run outside the lock.
            lock (this.mutex)
            {
                if (this.pc == null)
                {
                    this.CheckCounters();
                }
            }

            // Increment counter
            if (incrementRegex != null && incrementRegex.IsMatch( message ))
            {
                // SampleFraction and AverageTimer32 are fractions of a counter over its base, so
                // each hit must also advance the base; the other types used here have no base.
                switch (this.pc.CounterType)
                {
                    case PerformanceCounterType.SampleFraction:
                        this.pc.Increment();
                        this.pcBase.Increment();
                        break;
                    case PerformanceCounterType.AverageTimer32:
                        // The elapsed ticks are very small  numbers for fast method calls so 
                        // they are scaled to get suitable values.
                        long elapsedTicks = DetermineElapsedTicks( message );
                        // Ticks are multiplied by 1000 before being added, so a call of 3 ticks
                        // adds 3000 to the counter, while the base grows by one per call.
                        this.pc.IncrementBy( elapsedTicks * 1000 );
                        this.pcBase.Increment();
                        break;
                    default:
                        this.pc.Increment();
                        break;
                }
            }

            // Decrement counter
            if (decrementRegex != null && decrementRegex.IsMatch( message ))
            {
                // With a base counter, a "base" match counts as a sample that is not a hit, so the
                // fraction drops, e.g. 2 hits and 2 base-only matches give 2/4. Without a base,
                // the plain counter is decremented.
                if (this.pcBase != null)
                {
                    this.pcBase.Increment();
                }
                else
                {
                    this.pc.Decrement();
                }
            }
        }

        /// <summary>
        /// Determines the elapsed ticks.
        /// </summary>
        /// <param name="message">The message to determine the ticks from.</param>
        /// <returns>Number of elapsed ticks</returns>
        private static long DetermineElapsedTicks( [NotNull] string message )
        {
            // The elapsed ticks are taken as everything after the last ">" in the message; a
            // message without ">" counts as 0 ticks.
            int tickPosition = message.LastIndexOf( ">", StringComparison.CurrentCulture );
            if (tickPosition == -1)
            {
                return 0;
            }
            else
            {
                // Parsing follows the current culture, and text after ">" that is not a number
                // throws FormatException out of Write or WriteLine.
                return long.Parse( message.Substring( tickPosition + 1 ), CultureInfo.CurrentCulture );
            }
        }

        /// <summary>
        /// Check if the needed categories exist.
        /// </summary>
        private void CheckCounters()
        {
            // GetDescriptionForType returns null for a counterType it does not handle, and the
            // guard then throws before any category is touched.
            PerformanceCounterDescription description = GetDescriptionForType( this.counterType );
            Guard.ArgumentNotNull( description, "Performance Counter definition" );

            // Every listener registers the whole set of counter types in one category, because a
            // performance counter category can only be created with all its counters at once and
            // cannot be extended later.
            CreatePerformanceCounterDefinitions();
            while (description != null)
            {
                CreatePerformanceCounter( description );
                description = description.BaseDescription;
            }
        }

        /// <summary>
        /// Gets the description list for a specified counter type.
        /// </summary>
        /// <param name="type">Type of counter to get the description for.</param>
        /// <returns>Describes needed performance counters</returns>
        [CanBeNull]
        private static PerformanceCounterDescription GetDescriptionForType( CounterType type )
        {
            // CounterType values not listed here fall through to null.
            switch (type)
            {
                case CounterType.NumberOfCalls:
                    return new PerformanceCounterDescription
                    {
                        PerformanceCounterName = "Calls",
                        PerformanceCounterHelp = "Number of calls",
                        PerformamceCounterType = PerformanceCounterType.NumberOfItems64
                    };
                case CounterType.NumberOfCallsPerSecond:
                    return new PerformanceCounterDescription
                    {
                        PerformanceCounterName = "CallsPerSec",
                        PerformanceCounterHelp = "Number of calls per second",
                        PerformamceCounterType = PerformanceCounterType.RateOfCountsPerSecond64
                    };
                case CounterType.PercentageOfCalls:
                    return new PerformanceCounterDescription
                    {
                        PerformanceCounterName = "PercentageOfCalls",
                        PerformanceCounterHelp = "Percentage of calls",
                        PerformamceCounterType = PerformanceCounterType.SampleFraction,
                        BaseDescription = new PerformanceCounterDescription
                        {
                            PerformanceCounterName = "PercentageOfCallsBase",
                            PerformanceCounterHelp = "Percentage of calls base",
                            PerformamceCounterType = PerformanceCounterType.SampleBase
                        }
                    };
                case CounterType.AverageTime:
                    return new PerformanceCounterDescription
                    {
                        PerformanceCounterName = "AverageTimeOfCall",
                        PerformanceCounterHelp = "Average time of call",
                        PerformamceCounterType = PerformanceCounterType.AverageTimer32,
                        BaseDescription = new PerformanceCounterDescription
                        {
                            PerformanceCounterName = "AverageTimeOfCallBase",
                            PerformanceCounterHelp = "Average time of call base",
                            PerformamceCounterType = PerformanceCounterType.AverageBase
                        }
                    };
            }

            return null;
        }

        /// <summary>
        /// Creates the performance counter.
        /// </summary>
        /// <param name="specificDescription">Describes the counter to be created</param>
        private void CreatePerformanceCounter( [NotNull] PerformanceCounterDescription specificDescription )
        {
            // Opens a writable counter (readOnly false) in the shared "SOLVERIA" category, using the
            // listener key as instance name, so each listener gets its own instance of the same
            // counters.
            PerformanceCounter counter = new PerformanceCounter( "SOLVERIA",
                                                                 specificDescription.PerformanceCounterName,
                                                                 this.Key,
                                                                 false );
            // The first description created is the main counter and any second one is its base, so
            // CheckCounters must walk the description chain from the main counter to
            // BaseDescription in that order.
            if (this.pc == null)
            {
                this.pc = counter;
            }
            else
            {
                this.pcBase = counter;
            }
        }

        /// <summary>
        /// Creates the performance counter definitions.
        /// </summary>
        private static void CreatePerformanceCounterDefinitions()
        {
            CounterCreationDataCollection allCounters = new CounterCreationDataCollection();
            CounterType[] counterTypes = new[]
                                         {
                                             CounterType.AverageTime,
                                             CounterType.NumberOfCalls,
                                             CounterType.NumberOfCallsPerSecond,
                                             CounterType.PercentageOfCalls
                                         };
            foreach (CounterType type in counterTypes)
            {
                CounterCreationDataCollection specificCounters = GetCreationDataForDescription(GetDescriptionForType(type));
                allCounters.AddRange(specificCounters);
            }
            
            // When the category exists but lacks any needed counter, it is deleted and created
            // again with the full set; this drops counters and instances other processes may still
            // be using.
            bool createCategory = true;
            if (PerformanceCounterCategory.Exists( "SOLVERIA" ))
            {
                if (!ExistingCountersAreSuitable( allCounters ))
                {
                    // Deleting and creating a performance counter category needs administrative
                    // rights.
                    PerformanceCounterCategory.Delete( "SOLVERIA" );
                    createCategory = true;
                }
                else
                {
                    return;
                }
            }

            if (createCategory)
            {
                PerformanceCounterCategory.Create( "SOLVERIA",
                                                   "Performance values generated by SOLVERIA",
                                                   PerformanceCounterCategoryType.MultiInstance,
                                                   allCounters );
            }
        }

        /// <summary>
        /// Gets the creation data for the description.
        /// </summary>
        /// <param name="specificDescription">Describes the counter to be created</param>
        /// <returns></returns>
        [NotNull]
        private static CounterCreationDataCollection GetCreationDataForDescription( PerformanceCounterDescription specificDescription )
        {
            CounterCreationDataCollection dataCollection = new CounterCreationDataCollection();
            // A description and all of its base descriptions each become one CounterCreationData,
            // in chain order, because a base counter must come right after the counter it serves.
            while (specificDescription != null)
            {
                dataCollection.Add( new CounterCreationData
                {
                    CounterHelp = specificDescription.PerformanceCounterHelp,
                    CounterName = specificDescription.PerformanceCounterName,
                    CounterType = specificDescription.PerformamceCounterType
                }
                );
                specificDescription = specificDescription.BaseDescription;
            }

            return dataCollection;
        }

        /// <summary>
        /// Gets the creation data for the description.
        /// </summary>
        /// <param name="categoryName">Name of the category.</param>
        /// <returns>
        /// The performance counter if found; else <see langword="null"/>.
        /// </returns>
        [CanBeNull]
        private static PerformanceCounterCategory GetPerformanceCounterCategory( string categoryName )
        {
            // The category name is compared ordinally and case-sensitively.
            PerformanceCounterCategory[] categories = PerformanceCounterCategory.GetCategories();
            foreach (PerformanceCounterCategory category in categories)
            {
                if (string.Equals(category.CategoryName, categoryName))
                {
                    return category;
                }
            }

            return null;
        }

        /// <summary>
        /// Checks whether the counters are all existent.
        /// </summary>
        /// <param name="neededCounters">Counters to check.</param>
        /// <returns>
        ///		Result of check function
        /// </returns>
        private static bool ExistingCountersAreSuitable( [NotNull] CounterCreationDataCollection neededCounters )
        {
            // Only counter names are checked; an existing counter with the right name but a
            // different type counts as suitable.
            for (int counterIndex = 0; counterIndex < neededCounters.Count; counterIndex++)
            {
                if (!PerformanceCounterCategory.CounterExists( neededCounters[counterIndex].CounterName, "SOLVERIA" ))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Releases resources associated with this instance
        /// </summary>
        /// <param name="disposing"><see langword="true"/> when called from Dispose() method; <see langword="false"/> when called from destructor</param>
        protected override void Dispose(bool disposing)
        {
            // RemoveInstance drops this listener's instance from the shared category so that stale
            // values do not stay visible after disposal.
            if (disposing)
            {
                if (this.pc != null)
                {
                    pc.Close();
                    pc.RemoveInstance();
                    pc.Dispose();
                    pc = null;
                }
                if (this.pcBase != null)
                {
                    this.pcBase.Close();
                    this.pcBase.RemoveInstance();
                    this.pcBase.Dispose();
                    this.pcBase = null;
                }
            }

            base.Dispose( disposing );
        }
    }

    /// <summary>
    /// Describes the performance counter needed for monitoring trace events.
    /// </summary>
    internal class PerformanceCounterDescription
    {
        /// <summary>
        /// Name of the performance counter.
        /// </summary>
        public string PerformanceCounterName { get; set; }
        
        /// <summary>
        /// Explains the perfromance counter.
        /// </summary>
        public string PerformanceCounterHelp { get; set; }
        
        /// <summary>
        /// Creation type of the performance counter.
        /// </summary>
        public PerformanceCounterType PerformamceCounterType { get; set; }
        
        /// <summary>
        /// Performance counter this performance counter is based on. Needed for average performance counters.
        /// </summary>
        public PerformanceCounterDescription BaseDescription { get; set; }
    }
}

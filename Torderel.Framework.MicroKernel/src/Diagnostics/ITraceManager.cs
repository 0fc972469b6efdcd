using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using Torderel.Framework.Collections;
using Torderel.Framework.EventModel;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.Diagnostics
{
  /// <summary>
  /// Defines the interface of a trace manager.
  /// </summary>
  /// <remarks>
  /// <para>A <see cref="ITraceManager"/> manages the <see cref="TraceListener">listeners</see> and <see cref="TraceCategory">(trace-)categories</see>.</para>
  /// <para>
  /// This interface supports the Inversion-of-Control/Dependency-Injection pattern. 
  /// The implementation must support this invokation style. It has to support empty constructor (use default settings), or 
  /// invoking all properties when Init is called.
  /// </para>
  /// <para>Within the SOLVERIA, a description how to use the trace manager is provided. See <a href="../../help/Torderel.Framework.Diagnostics.html">here</a> for more information.</para>
  /// </remarks>
  public interface ITraceManager :
    IDisposable
  {
    #region Get Infos, Listeners, Tracecategories, Formatters

    /// <summary>
    /// Gets all associated trace listeners.
    /// </summary>
    Torderel.Framework.Collections.ReadOnlyDictionary<string, TraceListener> TraceListeners
    {
      // These dictionaries are read-only and keyed by the strings given to the Add and Remove
      // methods. Every change goes through those methods. TryGetTraceListener returns true exactly
      // when listener is non-null.
      get;
    }


    /// <summary>
    /// Gets all associated trace categories.
    /// </summary>
    Torderel.Framework.Collections.ReadOnlyDictionary<string, TraceCategory> TraceCategories
    {
      // Categories are looked up by the traceCategory string given to Write, ShouldTrace and
      // TraceActivity. A key missing here goes to AllEventsTraceCategory or ErrorsTraceCategory,
      // and a warning is traced only when TraceWarningsWhenCategoryIsMissing is set.
      get;
    }


    /// <summary>
    /// Gets all associated trace formatters.
    /// </summary>
    Torderel.Framework.Collections.ReadOnlyDictionary<string, ITraceFormatter> TraceFormatters
    {
      // The formatterRef arguments of AddNewTraceListener name keys in this dictionary.
      // TryGetTraceFormatter halts on a null key.
      get;
    }
    #endregion


    #region Properties




    /// <summary>
    /// Gets all <see cref="TraceListener"/> objects that are used in output to all categories.
    /// </summary>
    /// <value>The all categories trace listeners.</value>
    /// <remarks>But it must no at least once referenced by a TraceCategory.</remarks>
    ReadOnlyCollection<string> AllCategoriesTraceListeners
    {
      // Holds listener keys, not listener objects. AddAllCategoriesTraceListener adds to this
      // list, while the listeners themselves stay in TraceListeners.
      get;
    }


    /// <summary>
    /// Gets or sets a <see cref="TraceCategory"/> that is used for all trace calls 
    /// with a special category that is not associated with the trace manager.
    /// </summary>
    /// <value>The all events trace category.</value>
    [CanBeNull]
    TraceCategory AllEventsTraceCategory
    {
      // May be null. ErrorsTraceCategory carries no such annotation.
      get;
      set;
    }


    /// <summary>
    /// Gets or sets a <see cref="TraceCategory"/> that is used for all error trace calls 
    /// with a special category that is not associated with the trace manager.
    /// </summary>
    /// <value>The error trace category.</value>
    TraceCategory ErrorsTraceCategory
    {
      // Error calls whose category is not known to the manager use this category instead of
      // AllEventsTraceCategory.
      get;
      set;
    }


    /// <summary>
    /// Gets or sets the trace level.
    /// </summary>
    /// <value>The trace level.</value>
    Level TraceLevel
    {
      // Every Write and TraceMethod overload takes a Level, which is checked against this value.
      get;
      set;
    }


    /// <summary>
    /// The arguments carry the Level type used by TraceLevel.
    /// </summary>
    event EventHandler<DataEventArgs<Level>> TraceLevelChanged;


    /// <summary>
    /// Gets or sets a value indicating whether warnings are logged when a category is not found.
    /// </summary>
    /// <value>
    /// 	<see langword="true"/> if warnings should be traced; otherwise, <see langword="false"/>.
    /// </value>
    /// <remarks>Specifying this property is equal to specifying the corresponding attribute in
    /// the config-file.</remarks>
    bool TraceWarningsWhenCategoryIsMissing
    {
      // Only matters for calls whose category has no entry in TraceCategories.
      get;
      set;
    }


    /// <summary>
    /// Gets or sets the root work item that is used as the fallback location to search for items to trace.
    /// </summary>
    /// <value>A value indicating the root work item hat is used as a fallback location to search for items to trace.</value>
    [CanBeNull]
    WorkItem RootWorkItem
    {
      // Fallback location to search for items to trace. May be null.
      get;
      set;
    }
    #endregion


    #region Log context
    /// <summary>
    /// Gets or sets the key.
    /// </summary>
    /// <value>The key.</value>
    [CanBeNull]
    string Key
    {
      // Key may be null. SetContextItem halts on a null key or value, and FlushContextItems clears
      // every item that was set.
      get;
      set;
    }


    /// <summary>
    /// Sets the context item.
    /// </summary>
    /// <param name="key">The key of the object to set.</param>
    /// <param name="value">The value of the item.</param>
    [ContractAnnotation("key:null => halt; value:null => halt")]
    void SetContextItem([NotNull] object key, [NotNull] object value);


    /// <summary>
    /// Clears all items.
    /// </summary>
    void FlushContextItems();
    #endregion


    #region Tracing
    /// <summary>
    /// Gets or sets a value indicating whether activity tracing is enabled.
    /// </summary>
    /// <value>
    /// 	<see langword="true"/> if activity tracing is enabled; otherwise, <see langword="false"/>.
    /// </value>
    bool ActivityTracingEnabled
    {
      // Governs TraceActivity. Every TraceActivity overload may return null, and a using block
      // skips Dispose on null, so using is the safe way to hold the result. All overloads except
      // the first declare a halt on a null category.
      get;
      set;
    }


    /// <summary>
    /// Gets or sets a value indicating whether tracing is enabled.
    /// </summary>
    /// <value><c>true</c> if tracing is enabled; otherwise, <c>false</c>.</value>
    bool TracingEnabled
    {
      // ShouldTrace with a null entry returns false by contract. Calling ShouldTrace first lets
      // callers skip building messages and format arguments for entries that would not be written.
      // TraceMethod may also return null and can be held in a using block for the same reason.
      get;
      set;
    }


    /// <summary>
    /// Determines whether the specified trace entry should be traced.
    /// </summary>
    /// <param name="traceEntry">The trace entry.</param>
    /// <returns>
    /// 	<see langword="true"/> if the trace entry should be traced; otherwise, <see langword="false"/>.
    /// </returns>
    [ContractAnnotation("traceEntry:null => false")]
    bool ShouldTrace([CanBeNull] ITraceEntry traceEntry);


    /// <summary>
    /// Determines whether the specified level should be traced.
    /// </summary>
    /// <param name="level">The trace level.</param>
    /// <returns>
    /// 	<see langword="true"/> if the specified level should be traced; otherwise, <see langword="false"/>.
    /// </returns>
    bool ShouldTrace(Level level);


    /// <summary>
    /// Determines whether the specified level, and category should be traced.
    /// </summary>
    /// <param name="level">The tracelevel.</param>
    /// <param name="traceCategory">The trace category.</param>
    /// <returns>
    /// 	<see langword="true"/> if the specified level should be traced; otherwise, <see langword="false"/>.
    /// </returns>
    bool ShouldTrace(Level level, [CanBeNull] string traceCategory);


    /// <summary>
    /// Determines whether the specified level,category, and custom level should be traced.
    /// </summary>
    /// <param name="level">The trace levelconfig.</param>
    /// <param name="traceCategory">The trace category.</param>
    /// <param name="customTraceLevel">The custom trace level.</param>
    /// <returns>
    /// 	<see langword="true"/> if the specified level should be traced; otherwise, <see langword="false"/>.
    /// </returns>
    bool ShouldTrace(Level level, string traceCategory, int customTraceLevel);


    /// <summary>
    /// Writes the method entry signature to the trace.
    /// </summary>
    /// <param name="level">The trace level.</param>
    /// <param name="traceCategory">The trace category.</param>
    /// <param name="instance">Instance of the class to trace the method for.</param>
    /// <param name="parameters">The method parameters.</param>
    /// <returns>The instance for the method-exit trace call; otherwise <see langword="null"/>.</returns>
    /// <remarks>Usually invoked at the begining of a method.</remarks>
    [CanBeNull]
    IMethodTrace TraceMethod(Level level,
      [CanBeNull] string traceCategory,
      object instance,
      params object[] parameters);


    /// <summary>
    /// Writes the log record
    /// </summary>
    /// <param name="traceEntry">The trace entry.</param>
    void Write([CanBeNull] ITraceEntry traceEntry);


    /// <summary>
    /// Writes the log record.
    /// </summary>
    /// <param name="level">The trace level.</param>
    /// <param name="traceCategory">The trace category.</param>
    /// <param name="message">The message.</param>
    void Write(Level level,
      [CanBeNull] string traceCategory,
      [CanBeNull] object message);


    /// <summary>
    /// Writes the log record.
    /// </summary>
    /// <param name="level">The trace level.</param>
    /// <param name="traceCategory">The trace category.</param>
    /// <param name="format">The format.</param>
    /// <param name="args">The args.</param>
    [StringFormatMethod("format")]
    void Write(Level level,
      [CanBeNull] string traceCategory,
      [CanBeNull] string format,
      [CanBeNull] params object[] args);


    /// <summary>
    /// Writes the log record.
    /// </summary>
    /// <param name="level">The trace level.</param>
    /// <param name="traceCategory">The trace category.</param>
    /// <param name="additionalInformation">The additional information.</param>
    /// <param name="format">The format.</param>
    /// <param name="args">The args.</param>
    [StringFormatMethod("format")]
    void Write(Level level,
      [CanBeNull] string traceCategory,
      [CanBeNull] IDictionary<string, object> additionalInformation,
      [CanBeNull] string format,
      [CanBeNull] params object[] args);


    /// <summary>
    /// Writes the log record.
    /// </summary>
    /// <param name="level">The trace level.</param>
    /// <param name="traceCategory">The trace category.</param>
    /// <param name="exception">The exception.</param>
    void Write(Level level,
      [CanBeNull] string traceCategory,
      [CanBeNull] Exception exception);


    /// <summary>
    /// Writes the log record for the specified exception with <paramref name="additionalMessage"/>.
    /// </summary>
    /// <param name="level">The trace level.</param>
    /// <param name="traceCategory">The trace category.</param>
    /// <param name="exception">The exception</param>
    /// <param name="additionalMessage">The additional exception.</param>
    void Write(Level level,
      [CanBeNull] string traceCategory,
      [CanBeNull] Exception exception,
      [CanBeNull] object additionalMessage);


    /// <summary>
    /// Writes the log record.
    /// </summary>
    /// <param name="level">The trace level.</param>
    /// <param name="traceCategory">The trace category.</param>
    /// <param name="exception">The exception.</param>
    /// <param name="format">The format.</param>
    /// <param name="args">The args.</param>
    [StringFormatMethod("format")]
    void Write(Level level,
      [CanBeNull] string traceCategory,
      [CanBeNull] Exception exception,
      [CanBeNull] string format,
      [CanBeNull] params object[] args);


    /// <summary>
    /// Writes the log record.
    /// </summary>
    /// <param name="level">The trace level.</param>
    /// <param name="traceCategory">The trace category.</param>
    /// <param name="message">The message.</param>
    /// <param name="additionalInformation">The additional information.</param>
    void Write(Level level,
      [CanBeNull] string traceCategory,
      [CanBeNull] object message,
      [CanBeNull] IDictionary<string, object> additionalInformation);


    /// <summary>
    /// Writes the log record.
    /// </summary>
    /// <param name="level">The trace level.</param>
    /// <param name="traceCategory">The trace category.</param>
    /// <param name="exception">The exception.</param>
    /// <param name="additionalInformation">The additional information.</param>
    void Write(Level level,
      [CanBeNull] string traceCategory,
      [CanBeNull] Exception exception,
      [CanBeNull] IDictionary<string, object> additionalInformation);


    #region custom events
    /// <summary>
    /// Writes the log record.
    /// </summary>
    /// <param name="level">The trace level.</param>
    /// <param name="traceCategory">The trace category.</param>
    /// <param name="customLevel">The custom trace level.</param>
    /// <param name="message">The message.</param>
    void Write(Level level,
      [CanBeNull] string traceCategory,
      int customLevel,
      [CanBeNull] object message);


    /// <summary>
    /// Writes the log record.
    /// </summary>
    /// <param name="level">The trace level.</param>
    /// <param name="traceCategory">The trace category.</param>
    /// <param name="customLevel">The custom trace level.</param>
    /// <param name="format">The format.</param>
    /// <param name="args">The args.</param>
    [StringFormatMethod("format")]
    void Write(Level level,
      [CanBeNull] string traceCategory,
      int customLevel,
      [CanBeNull] string format,
      [CanBeNull] params object[] args);


    /// <summary>
    /// Writes the log record.
    /// </summary>
    /// <param name="level">The trace level.</param>
    /// <param name="traceCategory">The trace category.</param>
    /// <param name="customLevel">The custom trace level.</param>
    /// <param name="exception">The exception.</param>
    void Write(Level level,
      [CanBeNull] string traceCategory,
      int customLevel,
      [CanBeNull] Exception exception);


    /// <summary>
    /// Writes the log record for the specified exception with <paramref name="additionalMessage"/>.
    /// </summary>
    /// <param name="level">The trace level.</param>
    /// <param name="traceCategory">The trace category.</param>
    /// <param name="customLevel">The custom trace level.</param>
    /// <param name="exception">The exception</param>
    /// <param name="additionalMessage">The additional message.</param>
    void Write(Level level,
      [CanBeNull] string traceCategory,
      int customLevel,
      [CanBeNull] Exception exception,
      [CanBeNull] object additionalMessage);


    /// <summary>
    /// Writes the log record.
    /// </summary>
    /// <param name="level">The trace level.</param>
    /// <param name="traceCategory">The trace category.</param>
    /// <param name="customLevel">The custom trace level.</param>
    /// <param name="exception">The exception.</param>
    /// <param name="format">The format.</param>
    /// <param name="args">The args.</param>
    [StringFormatMethod("format")]
    void Write(Level level,
      [CanBeNull] string traceCategory,
      int customLevel,
      [CanBeNull] Exception exception,
      [CanBeNull] string format,
      [CanBeNull] params object[] args);


    /// <summary>
    /// Writes the log record.
    /// </summary>
    /// <param name="level">The trace level.</param>
    /// <param name="traceCategory">The trace category.</param>
    /// <param name="customLevel">The custom trace level.</param>
    /// <param name="message">The message.</param>
    /// <param name="additionalInformation">The additional information.</param>
    void Write(Level level,
      [CanBeNull] string traceCategory,
      int customLevel,
      [CanBeNull] object message,
      [CanBeNull] IDictionary<string, object> additionalInformation);


    /// <summary>
    /// Writes the log record.
    /// </summary>
    /// <param name="level">The trace level.</param>
    /// <param name="traceCategory">The trace category.</param>
    /// <param name="customLevel">The custom trace level.</param>
    /// <param name="exception">The exception.</param>
    /// <param name="additionalInformation">The additional information.</param>
    void Write(Level level,
      [CanBeNull] string traceCategory,
      int customLevel,
      [CanBeNull] Exception exception,
      [CanBeNull] IDictionary<string, object> additionalInformation);
    #endregion
    #endregion


    #region Activity tracing
    /// <summary>
    /// Starts a new activity for the specified category.
    /// </summary>
    /// <param name="traceCategory">The trace category.</param>
    /// <returns>
    /// An <see cref="IDisposable"/> that is used to track the execution time.
    /// </returns>
    [CanBeNull]
    IDisposable TraceActivity([NotNull] string traceCategory);


    /// <summary>
    /// Starts a new activity for the specified category.
    /// </summary>
    /// <param name="traceCategory">The trace category.</param>
    /// <param name="additionalMessage">The additional message.</param>
    /// <returns>
    /// An <see cref="IDisposable"/> that is used to track the execution time.
    /// </returns>
    [CanBeNull]
    [ContractAnnotation("traceCategory:null => halt")]
    IDisposable TraceActivity([NotNull] string traceCategory, object additionalMessage);


    /// <summary>
    /// Starts a new activity for the specified category.
    /// </summary>
    /// <param name="traceCategory">The trace category.</param>
    /// <param name="activityId">The activity ID.</param>
    /// <param name="additionalMessage">The additional message.</param>
    [CanBeNull]
    [ContractAnnotation("traceCategory:null => halt")]
    IDisposable TraceActivity([NotNull] string traceCategory,
      Guid activityId,
      object additionalMessage);


    /// <summary>
    /// Starts a new activity for the specified category.
    /// </summary>
    /// <param name="traceCategory">The trace category.</param>
    /// <param name="activityId">The activity ID.</param>
    /// <param name="additionalMessage">The additional message.</param>
    [CanBeNull]
    [ContractAnnotation("traceCategory:null => halt")]
    IDisposable TraceActivity([NotNull] string traceCategory,
      Guid activityId,
      string additionalMessage);


    /// <summary>
    /// Starts a new activity for the specified category.
    /// </summary>
    /// <param name="traceCategory">The trace category.</param>
    /// <param name="additionalMessage">The additional message.</param>
    /// <returns>
    /// An <see cref="IDisposable"/> that is used to track the execution time.
    /// </returns>
    [CanBeNull]
    [ContractAnnotation("traceCategory:null => halt")]
    IDisposable TraceActivity([NotNull] string traceCategory, string additionalMessage);


    /// <summary>
    /// Starts a new activity for the specified category.
    /// </summary>
    /// <param name="traceCategory">The trace category.</param>
    /// <param name="format">The format.</param>
    /// <param name="args">The args.</param>
    /// <returns>
    /// An <see cref="IDisposable"/> that is used to track the execution time.
    /// </returns>
    [CanBeNull]
    [StringFormatMethod("format")]
    [ContractAnnotation("traceCategory:null => halt; format:null => halt")]
    IDisposable TraceActivity([NotNull] string traceCategory,
     [NotNull] string format,
      params object[] args);


    /// <summary>
    /// Starts a new activity for the specified category.
    /// </summary>
    /// <param name="traceCategory">The trace category.</param>
    /// <param name="activityId">The activity ID.</param>
    /// <param name="format">The format.</param>
    /// <param name="args">The args.</param>
    [CanBeNull]
    [StringFormatMethod("format")]
    [ContractAnnotation("traceCategory:null => halt; format:null => halt")]
    IDisposable TraceActivity([NotNull] string traceCategory,
      Guid activityId,
      [NotNull] string format,
      params object[] args);
    #endregion



    #region Listeners
    /// <summary>
    /// Attempts to get the trace listener associated with the specified key.
    /// </summary>
    /// <param name="key">The key of the listener object.</param>
    /// <param name="listener">When this method returns, contains the listener with the specified key or <see langword="null"/> if the key is not found and this method returns false.</param>
    /// <returns>
    /// 	<see langword="true"/> if key was found in the collection; otherwise, <see langword="false"/>.
    /// </returns>
    [ContractAnnotation("=> true, listener:notnull;=> false, listener:null")]
    bool TryGetTraceListener(string key, out TraceListener listener);


    /// <summary>
    /// Adds the trace listener.
    /// </summary>
    /// <param name="key">The key.</param>
    /// <param name="listener">The listener.</param>
    [ContractAnnotation("key:null => halt; listener:null => halt")]
    void AddTraceListener([NotNull] string key, [NotNull] TraceListener listener);


    /// <summary>
    /// Adds a  trace listener for all cateogries associated with the trace manager.
    /// </summary>
    /// <param name="listenerType">Type of the listener.</param>
    /// <param name="formatterRef">The formatter reference.</param>
    /// <param name="parameters">The parameters.</param>
    [ContractAnnotation("key:null => halt; listenerType:null => halt")]
    [CanBeNull]
    TraceListener AddNewTraceListener([NotNull] string key,
      [NotNull] Type listenerType,
      [CanBeNull] string formatterRef,
      [NotNull] IDictionary<string, object> parameters);


    /// <summary>
    /// Adds a  trace listener for all cateogries associated with the trace manager.
    /// </summary>
    /// <param name="typeKeyRef">The type key ref.</param>
    /// <param name="formatterRef">The formatter reference.</param>
    /// <param name="parameters">The parameters.</param>
    [CanBeNull]
    TraceListener AddNewTraceListener([NotNull] string key,
      [NotNull] string typeKeyRef,
      [CanBeNull] string formatterRef,
      [NotNull] IDictionary<string, object> parameters);


    /// <summary>
    /// Removes the trace listener.
    /// </summary>
    /// <param name="key">The key.</param>
    void RemoveTraceListener([NotNull] string key);


    /// <summary>
    /// Adds the name of the listener that is associated with all trace categories.
    /// </summary>
    /// <param name="listenerKey">The name of the listener.</param>
    void AddAllCategoriesTraceListener([NotNull] string listenerKey);
    #endregion



    #region Formatters
    /// <summary>
    /// Attempts to get the trace formatter associated with the specified key.
    /// </summary>
    /// <param name="key">The key of the trace formatter object.</param>
    /// <param name="formatter">When this method returns, contains the trace formatter with the specified key or <see langword="null"/> if the key is not found and this method returns false.</param>
    /// <returns>
    /// 	<see langword="true"/> if key was found in the collection; otherwise, <see langword="false"/>.
    /// </returns>
    [ContractAnnotation("key:notNull => true, formatter:notnull;key:notNull => false, formatter:null; key:null => halt")]
    bool TryGetTraceFormatter([NotNull] string key, out ITraceFormatter formatter);


    /// <summary>
    /// Adds the trace formatter.
    /// </summary>
    /// <param name="key">The key.</param>
    /// <param name="formatter">The formatter.</param>
    [ContractAnnotation("key:null => halt;formatter:null => halt")]
    void AddTraceFormatter([NotNull] string key, [NotNull] ITraceFormatter formatter);


    /// <summary>
    /// Adds the new trace formatter.
    /// </summary>
    /// <param name="key">The key.</param>
    /// <param name="formatterType">Type of the formatter.</param>
    /// <param name="parameters">The parameters.</param>
    [ContractAnnotation("key:null => halt; formatterType:null => halt")]
    ITraceFormatter AddNewTraceFormatter([NotNull] string key,
      [NotNull] Type formatterType, IDictionary<string, object> parameters);


    /// <summary>
    /// Adds the new trace formatter.
    /// </summary>
    /// <param name="key">The key.</param>
    /// <param name="typeKeyRef">The type key ref.</param>
    /// <param name="parameters">The parameters.</param>
    [ContractAnnotation("key:null => halt")]
    ITraceFormatter AddNewTraceFormatter([NotNull] string key,
      [NotNull] string typeKeyRef, IDictionary<string, object> parameters);


    /// <summary>
    /// Removes the trace formatter.
    /// </summary>
    /// <param name="key">The key.</param>
    [ContractAnnotation("key:null => halt")]
    void RemoveTraceFormatter([NotNull] string key);
    #endregion


    #region Categories
    /// <summary>
    /// Adds a new trace category.
    /// </summary>
    /// <param name="key">A key that is used to lookup the category.</param>
    /// <param name="listeners">Listeners to assign at creation time.</param>
    /// <param name="level">The level to initialize the category with.</param>
    /// <param name="minCustomLevel">The min custom event level to initialize the category with.</param>
    /// <param name="maxCustomLevel">The max custom event level to initialize the category with.</param>
    /// <param name="activityTracing">if set to <see langword="true"/> activity tracing will be on.</param>
    /// <returns>A <see cref="TraceCategory"/> with all the specified parameters.</returns>
    /// <summary>
    /// Adds a category for all custom levels and without activity tracing.
    /// </summary>
    [ContractAnnotation("key:null => halt")]
    TraceCategory AddNewTraceCategory([NotNull] string key, ICollection<string> listeners, Level level);

    [ContractAnnotation("key:null => halt")]
    TraceCategory AddNewTraceCategory([NotNull] string key,
      ICollection<string> listeners,
      Level level,
      int minCustomLevel,
      int maxCustomLevel,
      bool activityTracing);


    /// <summary>
    /// Attempts to get the trace category associated with the specified key.
    /// </summary>
    /// <param name="key">The key of the trace category object.</param>
    /// <param name="traceCategory">When this method returns, contains the trace category with the specified key or <see langword="null"/> if the key is not found and this method returns false.</param>
    /// <returns>
    /// 	<see langword="true"/> if key was found in the collection; otherwise, <see langword="false"/>.
    /// </returns>
    [ContractAnnotation("key:notNull => true, traceCategory:notnull; key:notNull => false, traceCategory:null; key:null => halt")]
    bool TryGetTraceCategory([NotNull] string key, out TraceCategory traceCategory);


    /// <summary>
    /// Removes the trace category.
    /// </summary>
    /// <param name="key">The key.</param>
    void RemoveTraceCategory([NotNull] string key);
    #endregion
  }
}

/*
 * Holds the runtime form of a whole trace setup and converts it to and from its XML data object.
 * The data constructor fills the fields from a TraceManagerSetupXml through LoadConfiguration,
 * sending categories whose keys start with '@' into the regex map and the rest into the plain map,
 * and wrapping listeners and formatters with the shared token provider context.
 * GetConfigurationData goes the other way through SaveConfiguration, building a new XML object
 * from the current fields and maps. The maps are exposed directly, so entries added or removed
 * between load and save show up in the saved form.
 */
namespace Torderel.Framework.Diagnostics
{
  using System;
  using System.Collections.Concurrent;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using ConfigurationModel;
  using ObjectBuilder;
  using Utility;
  using Diagnostics;

  /// <summary>
  /// A concrete trace logging setup implementation class.
  /// </summary>
  /// <remarks>
  /// This object is used as the root object in the Configuration Model mechanism.
  /// The output of the Configuration Model mechanism is a xml representation
  /// of the whole trace sub-system. So the implementation is the basis for
  /// finding information about what, where and how to trace.
  /// </remarks>
  [ConfigurationSerializable(typeof(TraceManagerSetupXml), UseTokenReplacer = true)]
	public sealed class TraceManagerSetup : IConfigurationSerializable, IDisposable
  {
    /// <summary>
    /// Whether activity tracing is switched on or off, on input,
    /// activity tracing is enabled by default.
    /// </summary>
    private bool                                      activityTracingEnabled;

    /// <summary>
    /// Listeners that get entries of every category; read through the property, which replaces a
    /// null field with an empty list.
    /// </summary>
    private ReadOnlyCollection<string> allCategoriesTraceListeners;
    private TraceCategorySetup allEventsTraceCategory;
    private TraceCategorySetup errorsTraceCategory;
    private string key;
    private bool traceWarningsWhenCategoryIsMissing;
    private bool tracingEnabled;
    /// <summary>
    /// Categories whose keys begin with '@'; the key is kept with its prefix, which is what sorts
    /// it back here on reload.
    /// </summary>
    private readonly ConcurrentDictionary<string, TraceCategorySetup> regexTraceCategories = new System.Collections.Concurrent.ConcurrentDictionary<string, TraceCategorySetup>();
    /// <summary>
    /// Categories keyed by plain name; together with the regex map these form the single Categories
    /// array of the XML.
    /// </summary>
    private readonly ConcurrentDictionary<string, TraceCategorySetup> traceCategories = new System.Collections.Concurrent.ConcurrentDictionary<string, TraceCategorySetup>();
    private readonly ConcurrentDictionary<string, TraceFormatterSetup> traceFormatters = new System.Collections.Concurrent.ConcurrentDictionary<string, TraceFormatterSetup>();
    private readonly ConcurrentDictionary<string, TraceListenerSetup> traceListeners = new System.Collections.Concurrent.ConcurrentDictionary<string, TraceListenerSetup>();
    /// <summary>
    /// Level Error and scope None hold only for a setup not loaded from XML; LoadConfiguration
    /// overwrites both.
    /// </summary>
    private Level traceLevel = Level.Error;
    private TraceManagerSetupScope scope = TraceManagerSetupScope.None;

    /// <summary>
    /// Creates and initializes a <see cref="TraceManagerSetup"/> object.
    /// </summary>
    public TraceManagerSetup()
    {
      // Starting with an empty list means an empty setup saves no AllTraceCategoriesListeners
      // array.
      allCategoriesTraceListeners
        = new ReadOnlyCollection<string>(new List<string>());
    }

    /// <summary>
    /// Creates and initializes a <see cref="TraceManagerSetup"/> object.
    /// </summary>
    /// <param name="data">
    /// A reference to a representation of a
    /// <see cref="TraceManagerSetup"/> instance.
    /// </param>
    /// <param name="tokenProviderContext">
    /// A <see cref="TokenProviderContext"/> instance that defines the token mapping
    /// from the configuration file to the runtime system.
    /// </param>
    /// <param name="tokenReplacer"></param>
    public TraceManagerSetup(object data, ITokenReplacer tokenReplacer, object tokenProviderContext)
    {
      // Both flags stay true only when data isn't a TraceManagerSetupXml, because
      // LoadConfiguration then returns at once; otherwise the XML values replace them.
      tracingEnabled        = true;
      activityTracingEnabled= true;

      LoadConfiguration(data as TraceManagerSetupXml, tokenProviderContext);
    }

    /// <summary>
    /// Gets or set a value indicating whether tracing activities should be enabled or not.
    /// </summary>
    /// <remarks>
    /// The default setting is 'false'.
    /// </remarks>
    public bool ActivityTracingEnabled
    {
      // False after the parameterless constructor, true after the data constructor unless the XML
      // sets it otherwise.
      get { return activityTracingEnabled; }
      set { activityTracingEnabled = value; }
    }

    /// <summary>
    /// A collection of all trace listeners to pass the <see cref="AllEventsTraceCategory"/>.
    /// </summary>
    public ReadOnlyCollection<string> AllCategoriesTraceListeners
    {
      // A null field is replaced by an empty list, so callers and SaveConfiguration can read Count
      // without a null check.
      get { return allCategoriesTraceListeners ?? (allCategoriesTraceListeners = new ReadOnlyCollection<string>(new List<string>())); }
    }

    /// <summary>
    /// No summary available.
    /// </summary>
    public TraceCategorySetup AllEventsTraceCategory
    {
      get { return allEventsTraceCategory; }
      set { allEventsTraceCategory = value; }
    }

    /// <summary>
    /// No summary available.
    /// </summary>
    public TraceCategorySetup ErrorsTraceCategory
    {
      get { return errorsTraceCategory; }
      set { errorsTraceCategory = value; }
    }

    /// <summary>
    /// Shows the scope of this tracesetup
    /// </summary>
    /// <value></value>
    public TraceManagerSetupScope Scope {
      get { return scope; }
      set { scope = value; }
    }

    /// <summary>
    /// Provides a unique key for TraceManger instances that were not created by default.
    /// </summary>
    public string Key
    {
      get { return key; }
      set { key = value; }
    }

      /// <summary>
      /// Maps of a regular expression basedcategory to a set of specific trace controls.
      /// </summary>
    public ConcurrentDictionary<string, TraceCategorySetup> RegexTraceCategories
    {
      // The live map is returned, not a copy, so changes through it reach the next save.
      get { return regexTraceCategories; }
    }

      /// <summary>
      /// Map of category names to trace controls.
      /// </summary>
    public ConcurrentDictionary<string, TraceCategorySetup> TraceCategories
    {
      get { return traceCategories; }
    }

      /// <summary>
      /// No summary available.
      /// </summary>
    public ConcurrentDictionary<string, TraceFormatterSetup> TraceFormatters
    {
      get { return traceFormatters; }
    }


    /// <summary>
    /// Defines the most fundamental custom tracing mechanism. Supported TraceLevels
    /// are defined in the TraceLevel enumeration.
    /// </summary>
    public Level TraceLevel
    {
      get { return traceLevel; }
      set { traceLevel = value; }
    }


    /// <summary>
    /// No summary available.
    /// </summary>
    public ConcurrentDictionary<string, TraceListenerSetup> TraceListeners
    {
      get { return traceListeners; }
    }


        /// <summary>
        /// No summary available.
        /// </summary>
    public bool TraceWarningsWhenCategoryIsMissing
    {
      get { return traceWarningsWhenCategoryIsMissing; }
      set { traceWarningsWhenCategoryIsMissing = value; }
    }


    /// <summary>
    /// Gets or sets the <see cref="TracingEnabled"/>.
    /// </summary>
    /// <remarks>
    /// <para>Define wether or not tracing is enabled</para>
    /// </remarks>
    /// See also <seealso cref="ActivityTracingEnabled"/>.
    public bool TracingEnabled
    {
      get { return tracingEnabled; }
      set { tracingEnabled = value; }
    }



    /// <summary>
    /// Represents an IConfigurationSerializable instance.
    /// </summary>
    /// <returns>
    /// A serialized form of the current trace setup.
    /// </returns>
    object IConfigurationSerializable.GetConfigurationData()
    {
      // Each call builds a new XML object from the current state.
      return SaveConfiguration();
    }

    /// <summary>
    /// Cleans up all allocated resources.
    /// </summary>
    public void Dispose()
    {
      // ReSharper disable GANotNullAttributeViolation
      GC.SuppressFinalize(this);
      // ReSharper restore GANotNullAttributeViolation
    }

    /// <summary>
    /// Loads a trace setup from XML into an instance of class <see cref="TraceManagerSetup"/>.
    /// </summary>
    /// <param name="xmlData">
    /// A strongly typed XML representation of a trace setup instance.
    /// </param>
    /// <param name="tokenProviderContext">
    /// A <see cref="TokenProviderContext"/> instance that defines the token mapping
    /// from the configuration file to the runtime system.
    /// </param>
    private void LoadConfiguration(TraceManagerSetupXml xmlData, object tokenProviderContext)
    {
      // data arrives through an as-cast, so null covers both missing data and data of another
      // type; all fields keep their prior values.
      if (xmlData == null)
      {
        return;
      }

      this.key                        = xmlData.Key;
      tracingEnabled                  = xmlData.TracingEnabled;
      traceWarningsWhenCategoryIsMissing
        = xmlData.TraceWarningsWhenCategoryIsMissing;
      traceLevel                      = xmlData.TraceLevel;
      scope                           = xmlData.Scope;
      activityTracingEnabled          = xmlData.ActivityTracingEnabled;

      if (xmlData.SpecialCategories != null)
      {
        // The TraceCategorySetup constructor keeps its defaults when its argument isn't a
        // TraceCategorySetupXml, so a missing special category still yields an object with a null
        // key and level Verbose, not null.
        allEventsTraceCategory = new TraceCategorySetup(xmlData.SpecialCategories.AllEventsCategory);
        errorsTraceCategory    = new TraceCategorySetup(xmlData.SpecialCategories.ErrorsCategory);
      }

      if (xmlData.Categories != null)
      {
        foreach (TraceCategorySetupXml item in xmlData.Categories)
        {
          // Ordinal comparison checks for a literal '@' without culture rules.
          if (item.Key.StartsWith("@", StringComparison.Ordinal))
          {
            // TryAdd keeps the first category for a key; later categories with the same key are
            // dropped without notice.
            regexTraceCategories.TryAdd(item.Key, new TraceCategorySetup(item));
          }
          else
          {
            traceCategories.TryAdd(item.Key, new TraceCategorySetup(item));
          }
        }
      }

      if (xmlData.AllTraceCategoriesListeners != null)
      {
        // Copying into a new list keeps later changes to the XML array from reaching the read-only
        // collection.
        allCategoriesTraceListeners = new ReadOnlyCollection<String>(new List<string>(xmlData.AllTraceCategoriesListeners));
      }

      if (xmlData.Listeners != null)
      {
        foreach (TraceListenerSetupXml item in xmlData.Listeners)
        {
          // Duplicate listener keys keep the first entry; every listener gets the same token
          // provider context passed to this setup.
          traceListeners.TryAdd(item.Key, new TraceListenerSetup(item, tokenProviderContext));
        }
      }

      if (xmlData.Formatters != null)
      {
        foreach (TraceFormatterSetupXml item in xmlData.Formatters)
        {
          // Formatters follow the same rule: the first one wins for a key, and all share the token
          // provider context.
          traceFormatters.TryAdd(item.Key, new TraceFormatterSetup(item, tokenProviderContext));
        }
      }
    }

    /// <summary>
    /// Gets a strongly typed XML represenation of the current trace setup.
    /// </summary>
    private TraceManagerSetupXml SaveConfiguration()
    {
      // Scalar settings are copied first; the optional sections below are set only when they have
      // content, so empty ones stay null in the XML.
      TraceManagerSetupXml tmsXml = new TraceManagerSetupXml
                                      {
                                        Key                           = key,
                                        TracingEnabled                = tracingEnabled,
                                        ActivityTracingEnabled        = activityTracingEnabled,
                                        TraceWarningsWhenCategoryIsMissing
                                                                      = traceWarningsWhenCategoryIsMissing,
                                        TraceLevel                    = traceLevel,
                                        Scope                         = scope
                                      };

      // SpecialCategories is created by whichever special category is present; if neither is set
      // it stays null and the section is left out.
      if (allEventsTraceCategory != null)
      {
        tmsXml.SpecialCategories = new SpecialTraceCategoriesXml
                                     {
                                       AllEventsCategory
                                         = ((IConfigurationSerializable) allEventsTraceCategory).GetConfigurationData()
                                                                                                as TraceCategorySetupXml
                                     };
      }

      if (errorsTraceCategory != null)
      {
        // Needed when only the errors category is set, because the block above then created
        // nothing.
        if (tmsXml.SpecialCategories == null)
        {
          tmsXml.SpecialCategories = new SpecialTraceCategoriesXml();
        }

        tmsXml.SpecialCategories.ErrorsCategory
          = ((IConfigurationSerializable) errorsTraceCategory).GetConfigurationData() as TraceCategorySetupXml;
      }

      // One array holds both maps, plain categories first and regex ones after; e.g. two plain and
      // one regex fill indices 0–1 and 2.
      if (traceCategories.Count + regexTraceCategories.Count > 0)
      {
        tmsXml.Categories = new TraceCategorySetupXml[traceCategories.Count + regexTraceCategories.Count];

        int index = 0;
        foreach (TraceCategorySetup tcs in traceCategories.Values)
        {
          tmsXml.Categories[index++]
            = ((IConfigurationSerializable) tcs).GetConfigurationData() as TraceCategorySetupXml;
        }

        foreach (TraceCategorySetup tcs in regexTraceCategories.Values)
        {
          tmsXml.Categories[index++]
            = ((IConfigurationSerializable) tcs).GetConfigurationData() as TraceCategorySetupXml;
        }
      }
              
      // Reading through the property turns a null field into an empty list first, so the field is
      // non-null for the copy below.
      if (AllCategoriesTraceListeners.Count > 0)
      {
        tmsXml.AllTraceCategoriesListeners = new string[allCategoriesTraceListeners.Count];
        allCategoriesTraceListeners.CopyTo(tmsXml.AllTraceCategoriesListeners, 0);
      }

      if (traceListeners.Count > 0)
      {
        tmsXml.Listeners = new TraceListenerSetupXml[traceListeners.Count];

        int index = 0;
        foreach (TraceListenerSetup tls in TraceListeners.Values)
        {
          // The parameter array is always created, even at length zero, so a listener without
          // parameters saves an empty array rather than null.
          TraceListenerSetupXml tlsXml = new TraceListenerSetupXml
                                           {
                                             CustomParameters = new CustomParameterXml[tls.CustomParameters.Count]
                                           };

          int customParametersIndex = 0;
          foreach (KeyValuePair<string, object> de in tls.CustomParameters)
          {
            // Values are stored as their ToString text, so non-string values come back as strings
            // after a reload.
            CustomParameterXml xmlParam
              = new CustomParameterXml
                  {
                    Key = de.Key,
                    Value = de.Value.ToString()
                  };

            tlsXml.CustomParameters[customParametersIndex++] = xmlParam;
          }

          // Only key, type reference, formatter reference and parameters are written;
          // TokenProviderContext is not part of the XML.
          tlsXml.FormatterRef   = tls.FormatterRef;
          tlsXml.Key            = tls.Key;
          tlsXml.TypeKeyRef     = tls.TypeKeyRef;

          tmsXml.Listeners[index++] = tlsXml;
        }
      }

      if (traceFormatters.Count > 0)
      {
        tmsXml.Formatters = new TraceFormatterSetupXml[traceFormatters.Count];

        int index = 0;
        foreach (TraceFormatterSetup tfs in TraceFormatters.Values)
        {
          // As for listeners, the parameter array always exists and every value is saved as its
          // ToString text.
          TraceFormatterSetupXml tfsXml = new TraceFormatterSetupXml
                                            {
                                              CustomParameters = new CustomParameterXml[tfs.CustomParameters.Count]
                                            };
          int customParametersIndex = 0;
          foreach (KeyValuePair<string, object> de in tfs.CustomParameters)
          {
            CustomParameterXml xmlParam
              = new CustomParameterXml
                  {
                    Key = de.Key,
                    Value = de.Value.ToString()
                  };

            tfsXml.CustomParameters[customParametersIndex++] = xmlParam;
          }

          // Only key, type reference and parameters are written for a formatter; its
          // TokenProviderContext is not saved.
          tfsXml.Key        = tfs.Key;
          tfsXml.TypeKeyRef = tfs.TypeKeyRef;

          tmsXml.Formatters[index++] = tfsXml;
        }
      }

      return tmsXml;
    }

  }
}

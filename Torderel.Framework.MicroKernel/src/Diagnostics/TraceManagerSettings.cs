using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

using Torderel.Framework;
using Torderel.Framework.Collections;
using Torderel.Framework.ConfigurationModel;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.SettingsModel;

namespace Torderel.Framework.Diagnostics
{
	/// <summary>
	///     Wrapper-class for <see cref="TraceManagerSettingsXml" /> for an easy access from the application code.
	/// </summary>
	/// <seealso cref="TraceManagerSettingsXml" />
	[ConfigurationSerializable( typeof( TraceManagerSettingsXml ) )]
    public sealed class TraceManagerSettings : IConfigurationSerializable, ISettings
    {
        #region ** fields

        private bool activityTracingEnabled;
        private bool tracingEnabled;
        private ITraceManager traceManager;
        private Level traceLevel = Level.Error;
        private TraceCategorySettings allEventsTraceCategory;
        private readonly IKeyValueDictionary<string, TraceCategorySettings> traceCategories;
        private readonly System.ComponentModel.BindingList<string> allCategoriesTraceListeners;
        private bool hasSettings;
        private bool isDirty;

        #endregion

        #region **  construction and cleanup

        /// <summary>
        /// 	Initializes a new instance of the <see cref="TraceManagerSettings"/> class.
        /// </summary>
        public TraceManagerSettings()
        {
            this.traceCategories = new KeyValueDictionary<string, TraceCategorySettings>();
            this.allCategoriesTraceListeners = new System.ComponentModel.BindingList<string>();
        }

        /// <summary>
        /// 	Initializes a new instance of the <see cref="TraceManagerSettings"/> class.
        /// </summary>
        /// <param name="data">The data to load from.</param>
        public TraceManagerSettings( object data )
            : this()
        {
            this.LoadConfiguration( data as TraceManagerSettingsXml );
            this.hasSettings = true;
            this.isDirty = true;
        }

        #endregion

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ISettings"/> has settings.
        /// </summary>
        /// <value>
        /// 	<see langword="true"/> if this instance has any settings; otherwise, <see langword="false"/>.
        /// </value>
        public bool HasSettings
        {
            get { return this.hasSettings || this.traceCategories.Count > 0 || this.allCategoriesTraceListeners.Count > 0; }
            set => this.hasSettings = value;
        }

        /// <summary>
        /// TraceManager which holds the relevant categories and listeners.
        /// </summary>
        /// <value>
        /// TraceManager which holds the relevant trace settings.
        /// </value>
        /// <exception cref="ArgumentNullException">Value is null.</exception>
        public ITraceManager TraceManager
        {
            get => this.traceManager ?? ( this.traceManager = Tracer.TraceManager );
            set
            {
                Guard.ArgumentNotNull( value, "TraceManager" );
                this.traceManager = value;
            }
        }

        /// <summary>
        /// Setting for the general tracing.
        /// </summary>
        /// <value>
        /// <see langword="true" /> if tracing is enabled; otherwise, <see langword="false" />.
        /// </value>
        public bool TracingEnabled
        {
            get => this.tracingEnabled;
            set
            {
                this.tracingEnabled = value;
                this.hasSettings = true;
            }
        }

        /// <summary>
        /// Setting for the activity tracing.
        /// </summary>
        /// <value>
        /// <see langword="true" /> if activity tracing is enabled; otherwise, <see langword="false" />.
        /// </value>
        public bool ActivityTracingEnabled
        {
            get => this.activityTracingEnabled;
            set
            {
                this.activityTracingEnabled = value;
                this.hasSettings = true;
            }
        }

        /// <summary>
        /// Holds the single <see cref="TraceCategory" />s.
        /// For a save processing code the format is important.
        /// </summary>
        /// <value>
        /// Collection of <see cref="TraceCategorySettings" />s.
        /// </value>
        public IDictionary<string, TraceCategorySettings> TraceCategories
        {
            get { return this.traceCategories; }
        }

        /// <summary>
        /// Gets or sets the generic trace level.
        /// </summary>
        /// <value>The trace level.</value>
        public Level TraceLevel
        {
            get => this.traceLevel;
            set
            {
                this.traceLevel = value;
                this.hasSettings = true;
            }
        }

        /// <summary>
        /// Category definitions to catch all events.
        /// </summary>
        /// <value>
        /// A <see cref="TraceCategory"/> containing all categories.
        /// </value>
        /// <remarks>
        /// If no values are set here and later, the values of the alle events category of the <see cref="ITraceManager" /> are
        /// used.
        /// </remarks>
        public TraceCategorySettings AllEventsTraceCategory
        {
            get => this.allEventsTraceCategory;
            set
            {
                this.allEventsTraceCategory = value;
                this.hasSettings = true;
            }
        }

        /// <summary>
        /// Collection of references to <see cref="TraceListener" /> registered in the <see cref="TraceFactory" />.
        /// </summary>
        /// <value>A collection containing references to all registered <see cref="TraceListener" />.</value>
        public IList<string> AllCategoriesTraceListeners
        {
            get { return this.allCategoriesTraceListeners; }
        }

        /// <summary>
        /// Gets a value indicating whether the trace categories are dirty.
        /// </summary>
        private bool AreCategoriesDirty
        {
            get
            {
                TraceCategory allEventCategory = this.traceManager.AllEventsTraceCategory;
                if (allEventCategory != null)
                {
                    if (this.allEventsTraceCategory == null ||
                        this.allEventsTraceCategory.TraceLevel != allEventCategory.Level ||
                        this.allEventsTraceCategory.MinCustomLevel != allEventCategory.MinCustomLevel ||
                        this.allEventsTraceCategory.MaxCustomLevel != allEventCategory.MaxCustomLevel ||
                        this.allEventsTraceCategory.ActivityTracing != allEventCategory.ActivityTracingEnabled)
                    {
                        return true;
                    }
                }

                foreach (TraceCategory category in this.traceManager.TraceCategories.Values)
                {
                    if (!this.traceCategories.TryGetValue( category.Key, out TraceCategorySettings categorySetting ))
                    {
                        return true;
                    }

                    if (categorySetting.TraceLevel != category.Level ||
                        categorySetting.MinCustomLevel != category.MinCustomLevel ||
                        categorySetting.MaxCustomLevel != category.MaxCustomLevel ||
                        categorySetting.ActivityTracing != category.ActivityTracingEnabled)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the trace listeners for all categories are dirty.
        /// </summary>
        private bool AreAllCategoriesListenersDirty
        {
            get
            {
                if (this.traceManager.AllCategoriesTraceListeners.Count != this.allCategoriesTraceListeners.Count)
                {
                    return true;
                }

                foreach (string item in this.traceManager.AllCategoriesTraceListeners)
                {
                    if (!this.allCategoriesTraceListeners.Contains( item ))
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        #region IConfigurationSerializable members

        /// <summary>
        /// Returns the xml representation of the current object
        /// </summary>
        /// <returns>Xml object instance</returns>
        object IConfigurationSerializable.GetConfigurationData()
        {
            return this.SaveConfiguration();
        }

        /// <summary>
        /// Loads the configuration from xml data.
        /// </summary>
        /// <param name="xmlData">The XML data.</param>
        private void LoadConfiguration( TraceManagerSettingsXml xmlData )
        {
            if (xmlData == null)
            {
                return;
            }

            try
            {
                this.tracingEnabled = xmlData.TracingEnabled;
                this.traceLevel = xmlData.TraceLevel;
                this.activityTracingEnabled = xmlData.ActivityTracingEnabled;
                if (xmlData.AllEventsCategory != null)
                {
                    this.allEventsTraceCategory = new TraceCategorySettings( xmlData.AllEventsCategory );
                }

                if (xmlData.Categories != null)
                {
                    foreach (TraceCategorySettingsXml category in xmlData.Categories)
                    {
                        if (category.Key != null)
                        {
                            this.traceCategories.Add( category.Key, new TraceCategorySettings( category ) );
                        }
                    }
                }

                if (xmlData.AllTraceCategoriesListeners != null)
                {
                    foreach (string listener in xmlData.AllTraceCategoriesListeners)
                    {
                        this.allCategoriesTraceListeners.Add( listener );
                    }
                }
            }
            catch (OutOfMemoryException)
            {
                throw;
            }
            catch (AccessViolationException)
            {
                throw;
            }
            catch (System.Runtime.InteropServices.SEHException)
            {
                throw;
            }
            catch (Exception e)
            {
                ConfigurationException ce = new ConfigurationException( "TraceManagersetttings could not be loaded", e );
                if (this.traceManager != null)
                {
                    TraceEntry traceEntry = new TraceEntry( Level.Error, this.traceManager.ErrorsTraceCategory.Key, ce );
                    this.traceManager.ErrorsTraceCategory.TraceData( traceEntry );
                }
            }
        }

        /// <summary>
        /// Saves the configuration.
        /// </summary>
        /// <returns></returns>
        private TraceManagerSettingsXml SaveConfiguration()
        {
            TraceManagerSettingsXml settings = new TraceManagerSettingsXml
            {
                TracingEnabled = this.tracingEnabled,
                ActivityTracingEnabled = this.activityTracingEnabled,
                TraceLevel = this.traceLevel
            };
            if (this.allEventsTraceCategory != null)
            {
                settings.AllEventsCategory = ((IConfigurationSerializable) this.allEventsTraceCategory).GetConfigurationData() as TraceCategorySettingsXml;
            }

            if (this.traceCategories.Count > 0)
            {
                settings.Categories = new TraceCategorySettingsXml[this.traceCategories.Count];
                int count = 0;
                foreach (TraceCategorySettings categorySettings in this.traceCategories.Values)
                {
                    settings.Categories[count++] = ((IConfigurationSerializable) categorySettings).GetConfigurationData() as TraceCategorySettingsXml;
                }
            }
            if (this.allCategoriesTraceListeners.Count > 0)
            {
                settings.AllTraceCategoriesListeners = new string[this.allCategoriesTraceListeners.Count];
                int count = 0;
                foreach (string listener in this.allCategoriesTraceListeners)
                {
                    settings.AllTraceCategoriesListeners[count++] = listener;
                }
            }
            return settings;
        }

        #endregion

        #region ISettings members

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ISettings" /> instance is dirty.
        /// </summary>
        /// <value>Flag indicating if a resource is dirty.</value>
        public bool IsDirty
        {
            get
            {
                if (string.IsNullOrEmpty( this.TraceManager.Key ))
                {
                    // is default trace manager
                    this.isDirty = false;
                    return this.isDirty;
                }

                if (this.isDirty)
                {
                    return this.isDirty;
                }

                if (this.TraceManager.TracingEnabled != this.tracingEnabled)
                {
                    this.isDirty = true;
                }
                else if (this.TraceManager.TraceLevel != this.traceLevel)
                {
                    this.isDirty = true;
                }
                else if (this.TraceManager.ActivityTracingEnabled != this.activityTracingEnabled)
                {
                    this.isDirty = true;
                }
                else if (this.AreCategoriesDirty)
                {
                    this.isDirty = true;
                }
                else
                {
                    this.isDirty = this.AreAllCategoriesListenersDirty;
                }

                return this.isDirty;
            }
            set => this.isDirty = value;
        }

        /// <summary>
        /// 	Prepares the contents/internal state of the resource for serialization. Is called immediately before calling
        /// 	<see
        /// 		cref="IConfigurationSerializable.GetConfigurationData" />
        /// 	.
        /// </summary>
        public void PrepareSaving()
        {
            if (this.traceManager == null)
            {
                this.traceManager = Tracer.TraceManager;
            }

            if (this.traceManager != null && !string.IsNullOrEmpty( this.traceManager.Key ))
            {
                this.tracingEnabled = this.traceManager.TracingEnabled;
                this.traceLevel = this.traceManager.TraceLevel;
                this.activityTracingEnabled = this.traceManager.ActivityTracingEnabled;

                TraceCategory allEventsCategory = this.traceManager.AllEventsTraceCategory;
                if( allEventsCategory != null)
                {
                    if (this.allEventsTraceCategory == null)
                    {
                        this.allEventsTraceCategory = new TraceCategorySettings
                        {
                            Key = allEventsCategory.Key
                        };
                    }

                    this.allEventsTraceCategory.TraceLevel = allEventsCategory.Level;
                    this.allEventsTraceCategory.MinCustomLevel = allEventsCategory.MinCustomLevel;
                    this.allEventsTraceCategory.MaxCustomLevel = allEventsCategory.MaxCustomLevel;
                    this.allEventsTraceCategory.ActivityTracing = allEventsCategory.ActivityTracingEnabled;
                }

                foreach (TraceCategory category in this.traceManager.TraceCategories.Values)
                {
                    if (!this.traceCategories.TryGetValue( category.Key, out TraceCategorySettings categorySetting ))
                    {
                        categorySetting = new TraceCategorySettings
                        {
                            Key = category.Key
                        };
                        this.traceCategories.Add( category.Key, categorySetting );
                    }

                    categorySetting.TraceLevel = category.Level;
                    categorySetting.MinCustomLevel = category.MinCustomLevel;
                    categorySetting.MaxCustomLevel = category.MaxCustomLevel;
                    categorySetting.ActivityTracing = category.ActivityTracingEnabled;
                }
                this.allCategoriesTraceListeners.Clear();
                foreach (string listener in this.traceManager.AllCategoriesTraceListeners)
                {
                    this.allCategoriesTraceListeners.Add( listener );
                }
            }
        }

        #endregion

    }

    /// <summary>
    /// Contains all settings for tracing.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot( "traceManagerSettings" )]
    [System.CodeDom.Compiler.GeneratedCodeAttribute( "SOLVERIA xsd.exe", "" )]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public sealed class TraceManagerSettingsXml
    {
        #region ** fields

        private bool tracingEnabled = true;
        private bool activityTracingEnabled = true;
        private Level traceLevel = Level.Error;
        private TraceCategorySettingsXml[] categories;
        private TraceCategorySettingsXml allEventsCategory;
        private string[] allTraceCategoriesListeners;

        #endregion

        /// <summary>
        ///   Setting for the general tracing.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute( "tracingEnabled" )]
        public bool TracingEnabled
        {
            get => this.tracingEnabled;
            set => this.tracingEnabled = value;
        }

        /// <summary>
        /// Setting for the general activity tracing.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute( "activityTracingEnabled" )]
        public bool ActivityTracingEnabled
        {
            get => this.activityTracingEnabled;
            set => this.activityTracingEnabled = value;
        }

        /// <summary>
        /// Gets or sets the trace level.
        /// </summary>
        /// <value>The trace level.</value>
        [System.Xml.Serialization.XmlAttribute( "traceLevel" )]
        public Level TraceLevel
        {
            get => this.traceLevel;
            set => this.traceLevel = value;
        }

        /// <summary>
        ///   Holds the single <see cref="TraceCategory" />s.
        /// </summary>
        [System.Xml.Serialization.XmlArray( "categories" )]
        [System.Xml.Serialization.XmlArrayItem( "category" )]
        public TraceCategorySettingsXml[] Categories
        {
            get => this.categories;
            set => this.categories = value;
        }

        /// <summary>
        /// Collection of reference to <see cref="TraceListener" /> in the <see cref="Tracer.TraceFactory" />.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItem( "listenerRef" )]
        [System.Xml.Serialization.XmlArray( "allCategoriesListeners" )]
        public string[] AllTraceCategoriesListeners
        {
            get => this.allTraceCategoriesListeners;
            set => this.allTraceCategoriesListeners = value;
        }

        /// <summary>
        /// Contains the configuration for "all" pseudo category.
        /// </summary>
        [System.Xml.Serialization.XmlElement( "allEventCategory" )]
        public TraceCategorySettingsXml AllEventsCategory
        {
            get => this.allEventsCategory;
            set => this.allEventsCategory = value;
        }
    }
}

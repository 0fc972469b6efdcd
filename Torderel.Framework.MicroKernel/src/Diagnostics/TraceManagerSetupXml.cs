using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;


namespace Torderel.Framework.Diagnostics
{
    /// <summary>
    /// Describes the settings of the trace manager.
    /// </summary>
    [Serializable]
    [XmlRoot(Namespace = "http://xml.torderel.de/Framework/Diagnostics/Trace/v01",
        ElementName = "traceManager")]
    [XmlSerializerAssembly]
    [GeneratedCode("SOLVERIA xsd.exe", "")]
    public sealed class TraceManagerSetupXml
    {
        #region private field members

        private string key;
        private bool tracingEnabled = true;
        private bool activityTracingEnabled = true;
        private bool traceWarningsWhenCategoryIsMissing;
        private TraceManagerSetupScope scope = TraceManagerSetupScope.None;
        private Level traceLevel = Level.Error;

        private TraceCategorySetupXml[] categories;
        private string[] allTraceCategoriesListeners;
        private SpecialTraceCategoriesXml specialCategories;
        private TraceListenerSetupXml[] listeners;
        private TraceFormatterSetupXml[] formatters;

        #endregion

        #region public setting properties

        /// <summary>
		/// Key (obligatory)
		/// </summary>
		[XmlAttribute("key")]
        public string Key
        {
            get { return this.key; }
            set { this.key = value; }
        }

        /// <summary>
		/// Scope (obligatory)
		/// </summary>
		[XmlAttribute("scope")]
        public TraceManagerSetupScope Scope
        {
            get { return this.scope; }
            set { this.scope = value; }
        }

        /// <summary>
        /// Activates or deactivates the tracing globally.
        /// </summary>
        [XmlAttribute("tracingEnabled")]
        public bool TracingEnabled
        {
            get { return this.tracingEnabled; }
            set { this.tracingEnabled = value; }
        }

        /// <summary>
        /// Activates or deactivates the activity tracing globally.
        /// </summary>
        [XmlAttribute("activityTracingEnabled")]
        public bool ActivityTracingEnabled
        {
            get { return this.activityTracingEnabled; }
            set { this.activityTracingEnabled = value; }
        }

        /// <summary>
        /// When enabled (true) causes a warning when a listener try to trace a message to an unknown category.
        /// </summary>
        [XmlAttribute("traceWarningsWhenCategoryIsMissing")]
        public bool TraceWarningsWhenCategoryIsMissing
        {
            get { return this.traceWarningsWhenCategoryIsMissing; }
            set { this.traceWarningsWhenCategoryIsMissing = value; }
        }

        /// <summary>
        /// Returns the trace level which this instance was globaly configured for.
        /// </summary>
        [XmlAttribute("traceLevel")]
        public Level TraceLevel
        {
            get { return this.traceLevel; }
            set { this.traceLevel = value; }
        }

        /// <summary>
        /// Returns all configured Trace-Categories.
        /// </summary>
        [XmlArray("categories")]
        [XmlArrayItem("category")]
        public TraceCategorySetupXml[] Categories
        {
            get { return this.categories; }
            set { this.categories = value; }
        }

        /// <summary>
        /// Returns names of TraceListeners which will be used in each configured Trace-Category.
        /// </summary>
        [XmlArray("allCategoriesListeners")]
        [XmlArrayItem("listenerRef")]
        public string[] AllTraceCategoriesListeners
        {
            get { return this.allTraceCategoriesListeners; }
            set { this.allTraceCategoriesListeners = value; }
        }

        /// <summary>
        /// Returns all configured System-Categories.
        /// </summary>
        [XmlElement("specialCategories")]
        public SpecialTraceCategoriesXml SpecialCategories
        {
            get { return this.specialCategories; }
            set { this.specialCategories = value; }
        }

        /// <summary>
        /// Returns all configured TraceListeners.
        /// </summary>
        [XmlArray("listeners")]
        [XmlArrayItem("listener")]
        public TraceListenerSetupXml[] Listeners
        {
            get { return this.listeners; }
            set { this.listeners = value; }
        }

        /// <summary>
        /// Returns all configured TraceEntry Formatters.
        /// </summary>
        [XmlArray("formatters")]
        [XmlArrayItem("formatter")]
        public TraceFormatterSetupXml[] Formatters
        {
            get { return this.formatters; }
            set { this.formatters = value; }
        }

        #endregion
    }
}

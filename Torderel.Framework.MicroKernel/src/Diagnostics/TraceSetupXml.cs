using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;


namespace Torderel.Framework.Diagnostics
{
    /// <summary>
    /// Describes the settings of the special Trace Categories.
    /// </summary>
    [Serializable]
    public class SpecialTraceCategoriesXml
    {
        #region private field members

        /// <summary>
        /// A null category means the XML element was absent; nothing here supplies a default.
        /// </summary>
        private TraceCategorySetupXml allEventsTraceCategory;
        private TraceCategorySetupXml errorsTraceCategory;

        #endregion

        #region public setting properties

        /// <summary>
        /// Returns the configured "AllEvents" System-Category.
        /// </summary>
        [XmlElement("allEventsCategory")]
        public TraceCategorySetupXml AllEventsCategory
        {
            get { return this.allEventsTraceCategory; }
            set { this.allEventsTraceCategory = value; }
        }

        /// <summary>
        /// Returns the configured "Errors" System-Category.
        /// </summary>
        [XmlElement("errorsCategory")]
        public TraceCategorySetupXml ErrorsCategory
        {
            get { return this.errorsTraceCategory; }
            set { this.errorsTraceCategory = value; }
        }

        #endregion
    }

    /// <summary>
	/// Holds the key and the value of a custom parameter used in a traceManager or category setup
	/// </summary>
	[Serializable]
    [XmlRoot(Namespace = "http://xml.torderel.de/Framework/Diagnostics/Trace/v01")]
    [DebuggerDisplay("{Key,nq} = {Value}")]
    public class CustomParameterXml
    {
        #region private field members

        /// <summary>
        /// The key is not checked for null or duplicates here; consumers decide how repeated keys
        /// resolve.
        /// </summary>
        private string paramKey;
        private string paramValue;

        #endregion

        #region public setting properties

        /// <summary>
		/// Parameter Key (obligatory), ex: key="maxSize"
		/// </summary>
		[XmlAttribute("key")]
        public string Key
        {
            get { return this.paramKey; }
            set { this.paramKey = value; }
        }

        /// <summary>
		/// Parameter Value (optional), ex: value="2000"
		/// </summary>
		[XmlAttribute("value")]
        public string Value
        {
            // Stays null when the value attribute is omitted, which differs from an empty
            // attribute that yields an empty string.
            get { return this.paramValue; }
            set { this.paramValue = value; }
        }

        #endregion
    }
}

using System.Configuration;
using System.Xml.XPath;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ConfigurationModel
{
    /// <summary>
    /// Configuration section that exposes its raw XML content.
    /// </summary>
    public sealed class FrameworkConfigurationSection
        : ConfigurationSection
    {
        private XPathNavigator internalData;

        /// <summary>
        /// Gets a <see cref="XPathNavigator"/> that allows to read the content of the section.
        /// </summary>
        [CanBeNull]
        public XPathNavigator XmlData
        {
            get { return internalData; }
        }

        /// <summary>
        /// Reads the XML content of the section and positions the navigator on its root element.
        /// </summary>
        /// <param name="reader">The reader providing the section XML.</param>
        protected override void DeserializeSection( System.Xml.XmlReader reader )
        {
            // The whole section is loaded into a read-only XPath document when it is deserialized.
            internalData = new XPathDocument( reader ).CreateNavigator();
            // Moves from the document root to the section element, so XmlData points at the
            // element itself.
            internalData.MoveToFirstChild();
        }
    }
}

using System;
using System.Collections.Generic;

using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ConfigurationModel
{
    /// <summary>
    ///     Defines a fragment of XML data with optional attributes.
    /// </summary>
    public sealed class XmlFragment
    {
        /// <summary>
        ///     Gets or sets the attributes related to the data fragment.
        /// </summary>
        public IDictionary<string, string> Attributes { get; internal set; }

        /// <summary>
        ///     Gets or sets the XML data fragment.
        /// </summary>
        public string Xml { get; internal set; }

        /// <summary>
        ///     Gets or sets the flanged out data fragments according to the key used for finding it.
        /// </summary>
        public IDictionary<string, XmlFragment> SubFragments { get; internal set; }
    }

    /// <summary>
    ///     Defines a container for indexed XML document fragments.
    /// </summary>
    public sealed class IndexedXmlDocument
    {
        private readonly Dictionary<string, XmlFragment> fragments = new Dictionary<string, XmlFragment>();

        internal IndexedXmlDocument()
        {
        }

        /// <summary>
        ///     Gets or sets an indexed XML documenten fragment.
        /// </summary>
        /// <param name="key">Name of the XML documents section. MUST NOT be <c>null</c>.</param>
        /// <value>The requested document fragment with optional attributes and section fragments.</value>
        public XmlFragment this[string key]
        {
            get
            {
                XmlFragment result;
                // A missing key gives null instead of an exception. A null key still throws.
                fragments.TryGetValue(key, out result);
                return result;
            }

            internal set
            {
                fragments[key] = value;
            }
        }

        internal IDictionary<string, XmlFragment> Fragments
        {
            get
            {
                return fragments;
            }
        }

        /// <summary>
        ///     Creates an index from an XML document.
        /// </summary>
        /// <param name="reader">XML reader. MUST NOT be <c>null</c>.</param>
        /// <returns>The (not <c>null</c>) indexed document.</returns>
        [ContractAnnotation("reader:null => halt")]
        public static IndexedXmlDocument CreateFromXmlReader([NotNull] System.Xml.XmlReader reader)
        {
            Guard.ArgumentNotNull(reader, "reader");

            var result = new IndexedXmlDocument();
            result.ReadDocument(reader);
            return result;
        }

        private void ReadDocument(System.Xml.XmlReader reader)
        {
            // Each sectionData element becomes one entry. A duplicate section attribute makes Add
            // throw.
            while (HasSectionData(reader))
            {
                var sectionKey = reader["section"];
                var fragment = ReadFragment(reader);
                fragments.Add(sectionKey, fragment);
            }
        }

        private static Boolean HasSectionData(System.Xml.XmlReader reader)
        {
            return reader.EOF == false && reader.ReadToFollowing("sectionData");
        }

        private static XmlFragment ReadFragment(System.Xml.XmlReader reader)
        {
            const String keyAttribute = "key";

            var result = new XmlFragment
            {
                Attributes = ReadAttributes(reader)
            };

            // Moving past the sectionData start tag: sectionItem children become keyed items, and
            // any other content becomes the section's raw Xml.
            if (reader.IsEmptyElement)
            {
                // An empty sectionData element has no content, so its Xml is empty.
                result.Xml = string.Empty;
            }
            else if (reader.Read())
            {
                ReadToNextNonEmptyContent(reader);
                while (HasSectionItem(reader))
                {
                    var subFragmentKey = reader[keyAttribute];
                    var subFragment = ReadSubFragment(reader);

                    if (result.SubFragments == null)
                    {
                        result.SubFragments = new Dictionary<string, XmlFragment>();
                    }
                    result.SubFragments.Add(subFragmentKey, subFragment);
                    // Skips nameless nodes such as text, so the next check looks at an element
                    // name.
                    ReadToNextNonEmptyContent(reader);
                }

                if (result.SubFragments == null)
                {
                    result.Xml = reader.ReadOuterXml();
                }
            }

            return result;
        }

        private static IDictionary<string, string> ReadAttributes(System.Xml.XmlReader reader)
        {
            Dictionary<string, string> result = null;

            if (reader.HasAttributes)
            {
                result = new Dictionary<string, string>();
                while (reader.MoveToNextAttribute())
                {
                    // The attributes that carry the structure (section, key, xmlns) are left out,
                    // because the writer adds section and key itself.
                    if (("section".Equals(reader.Name, StringComparison.Ordinal) == false) &&
                        ("key".Equals(reader.Name, StringComparison.Ordinal) == false) &&
                        ("xmlns".Equals(reader.Name, StringComparison.Ordinal) == false))
                    {
                        result.Add(reader.Name, reader.Value);
                    }
                }

                // The reader returns to the element so the content reads that follow start from
                // the correct node.
                reader.MoveToElement();
            }

            return result;
        }

        private static Boolean HasSectionItem(System.Xml.XmlReader reader)
        {
            return reader.EOF == false && "sectionItem".Equals(reader.Name, StringComparison.Ordinal);
        }

        private static XmlFragment ReadSubFragment(System.Xml.XmlReader reader)
        {
            return new XmlFragment
            {
                Attributes = ReadAttributes(reader),
                Xml = reader.ReadInnerXml()
            };
        }
        
        private static void ReadToNextNonEmptyContent(System.Xml.XmlReader reader)
        {
            while (reader.EOF == false && String.IsNullOrEmpty(reader.Name))
            {
                reader.Read();
            }
        }
    }
}

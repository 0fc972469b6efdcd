using System.Collections.ObjectModel;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Torderel.VGS.DataContracts.Data
{
    /// <summary>
    /// Observable collection with custom XML; each item is serialized as TImpl, whose XmlType name
    /// must match the child element name or the items are skipped on read.
    /// </summary>
    public abstract class SerializableCollection<T, TImpl>
        : ObservableCollection<T>, IXmlSerializable
    {
        private string element = string.Empty;
        protected abstract string ParentElement { get; }

        #region IXmlSerializable Members

        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Cached element name; if TImpl has no XmlType attribute this stays null and is looked up
        /// again on every access.
        /// </summary>
        protected virtual string Element
        {
            get
            {
                if (string.IsNullOrEmpty(element))
                {
                    var xmlRoot = typeof(TImpl).GetCustomAttributes(typeof(XmlTypeAttribute), false).FirstOrDefault() as XmlTypeAttribute;
                    element = xmlRoot?.TypeName;
                }
                return element;
            }
        }

        public void ReadXml(XmlReader reader)
        {
            reader.MoveToContent();
            bool isEmpty = reader.IsEmptyElement;
            // Throws if the current element is not ParentElement.
            reader.ReadStartElement(ParentElement);
            if (isEmpty)
            {
                return;
            }

            // Stops at the first child whose name differs from Element; later items are not read.
            while (reader.IsStartElement(Element))
            {
                var objectSerializer = GetTImplXmlSerializer();
                Add((T)objectSerializer.Deserialize(reader));
            }

            // nur lesen wenn es auch einen gibt
            if (reader.NodeType == XmlNodeType.EndElement)
            {
                reader.ReadEndElement();
            }
        }

        /// <summary>
        /// Writes only the items; the enclosing ParentElement is written by the caller, unlike
        /// ReadXml, which consumes it.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {
            foreach (T item in this)
            {
                var objectSerializer = GetTImplXmlSerializer();

                objectSerializer.Serialize(writer, item);
            }
        }
        #endregion

        /// <summary>
        /// Builds a new serializer per item.
        /// </summary>
        private static XmlSerializer GetTImplXmlSerializer()
        {
            return new XmlSerializer(typeof(TImpl));
        }
    }
}

using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Torderel.Framework.Diagnostics;
using Torderel.VGS.Core;
using Torderel.VGS.Data;

namespace Torderel.VGS.DataContracts
{
    /// <summary>
    /// Serializes and deserializes a serializable object from/to an XML encoded string.
    /// </summary>
    public class DataSerializer
    {
        
        /// <summary>
        /// Replaces the starting node values.
        /// </summary>
        /// <param name="xml">The XML.</param>
        /// <param name="nodes">The nodes.</param>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>
        public static string ReplaceNodeStartingValues(string xml, string nodes, string oldValue, string newValue)
        {
            // Null or empty input is returned unchanged rather than parsed, since an empty string
            // is not a loadable XML document.
            if (string.IsNullOrEmpty(xml))
            {
                return xml;
            }
            using (var stringReader = new StringReader(xml))
            {
                // InnerXml drops no content but is built from the reparsed document, so formatting
                // of the input may change.
                return GetReplacedXmlDocument(stringReader, nodes, oldValue, newValue).InnerXml;
            }
        }

        public static XmlReader ReplaceNodeStartingValues(XmlReader xmlReader, string nodes, string oldValue, string newValue)
        {
            Guard.ArgumentNotNull(xmlReader, nameof(xmlReader));
            // The returned reader walks the in-memory document, not the original reader, which is
            // fully consumed by the load.
            return new XmlNodeReader(GetReplacedXmlDocument(xmlReader, nodes, oldValue, newValue));
        }


        public static T Deserialize<T>(string xml)
        {
            if (string.IsNullOrEmpty(xml))
            {
                // Null or empty XML yields default(T), so callers get null for reference types
                // instead of an exception.
                return default(T);
            }
            using (var stringReader = new StringReader(xml))
            {
                return DeserializeFromReader<T>(stringReader);
            }
        }
        
        public static T Deserialize<T>(XmlReader xmlReader)
        {
            if (xmlReader == null)
            {
                return default(T);
            }
            // The reader is closed only after a successful read; if deserialization throws, it
            // stays open.
            object result = GetXmlSerializer<T>().Deserialize(xmlReader);
            xmlReader.Close();
            return (T)result;
        }

        private static T DeserializeFromReader<T>(TextReader input)
        {    
            XmlSerializer xmlSerializer = GetXmlSerializer<T>();
            var xmlReaderSettings = GetXmlReaderSettings();
            using (var xmlReader = XmlReader.Create(input, xmlReaderSettings))
            {
                return (T)xmlSerializer.Deserialize(xmlReader);
            }
        }
  
		/// <summary>
		/// Serializes the specified object to an XML encoded string.
		/// </summary>
		/// <param name="objectToSerialize">The object to serialize.</param>
		public static string Serialize<T>(T objectToSerialize)
        	{
			using (StringWriter stringWriter = new StringWriter(CultureInfo.InvariantCulture))
			{
				GetXmlSerializer<T>().Serialize(stringWriter, objectToSerialize);
                		return stringWriter.ToString();
			}
		}

        public static XmlReader CreateXmlReader<T>(T objectToSerialize)
        {
            // The stream is not disposed here because the returned reader reads from it; rewinding
            // first is required or the reader would start at the end.
            var memoryStream = new MemoryStream();
            GetXmlSerializer<T>().Serialize(memoryStream, objectToSerialize);
            memoryStream.Seek(0, SeekOrigin.Begin);
            return XmlReader.Create(memoryStream, XmlValidation.GetSettings());
        }

        public static T Convert<T, TSource>(TSource source)
            where T : IActivityBase
        {
            using (var sr = new StringReader(Serialize(source)))
            {
                XElement xe = XElement.Load(sr);
                // The root element is renamed to the one the target type expects; only the child
                // elements are copied, so attributes of the source root are lost.
                XElement xn = new XElement(typeof(T) == typeof(IActivityBase) ? "prozesspunkt" : "instanzpunkt");
                foreach (var element in xe.Elements())
                {
                    xn.Add(element);
                }

                // Any T other than IActivityBase itself is read as ActivityInstance, so T must be
                // assignable from ActivityInstance or the cast fails.
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(T) == typeof(IActivityBase) ? typeof(ActivityBase) : typeof(ActivityInstance));
                return (T)xmlSerializer.Deserialize(xn.CreateReader());
            }
        }

        #region private methods
       
        private static XmlDocument GetReplacedXmlDocument(TextReader stringReader, string nodesToSelect, string oldValue, string newValue)
        {
            var xmlDocument = new XmlDocument();
            xmlDocument.Load(stringReader);
            return ReplaceWithinXmlDocument(xmlDocument, nodesToSelect, oldValue, newValue);
        }

        private static XmlDocument GetReplacedXmlDocument(XmlReader xmlReader, string nodesToSelect, string oldValue, string newValue)
        {
            var xmlDocument = new XmlDocument();
            xmlDocument.Load(xmlReader);
            return ReplaceWithinXmlDocument(xmlDocument, nodesToSelect, oldValue, newValue);
        }

        private static XmlDocument ReplaceWithinXmlDocument(XmlDocument xmlDocument, string nodesToSelect, string oldValue, string newValue)
        {
            // Only nodes whose text starts with oldValue are selected, but Replace then swaps
            // every occurrence in the node, not just the leading one.
            var xmlNodeList = xmlDocument.SelectNodes(nodesToSelect + $"[starts-with(text(), {ToXPathLiteral(oldValue)})]");
            if (xmlNodeList != null)
            {
                foreach (XmlNode node in xmlNodeList)
                {
                    // Setting InnerText replaces all child content of the node with a single text
                    // node.
                    node.InnerText = node.InnerText.Replace(oldValue, newValue);
                }
            }

            return xmlDocument;
        }

        /// <summary>
        /// XPath string literals have no escape, so the quote type is chosen to match the value.
        /// For example, it's becomes "it's", and a value holding both quote types is built with
        /// concat.
        /// </summary>
        private static string ToXPathLiteral(string value)
        {
            if (value == null || !value.Contains("'"))
            {
                return "'" + value + "'";
            }
            if (!value.Contains("\""))
            {
                return "\"" + value + "\"";
            }
            return "concat('" + value.Replace("'", "', \"'\", '") + "')";
        }

        private static XmlSerializer GetXmlSerializer<T>()
        {
            // Prefers the first class in this assembly that implements T and carries a
            // pre-generated serializer attribute, so interfaces such as an activity interface can
            // be serialized through a concrete type; otherwise T itself is used.
            XmlSerializer xmlSerializer = new XmlSerializer(Assembly.GetExecutingAssembly()
                .GetTypes()
                .FirstOrDefault(t => typeof(T).IsAssignableFrom(t)
                                     && t.IsClass
                                     && t.GetCustomAttribute<XmlSerializerAssemblyAttribute>() != null) ??
                                                                     typeof(T));
            return xmlSerializer;
        }

        private static XmlReaderSettings GetXmlReaderSettings()
        {
            var settings = XmlValidation.GetSettings();
            // The settings come from XmlValidation; CloseInput makes disposing the XmlReader also
            // close the TextReader.
            settings.CloseInput = true;
            return settings;
        }
        #endregion

        [Obsolete("Use static methods")]
        public DataSerializer()
        {
        }

        [Obsolete("Use static methods")]
        public T DeSerialize<T>(string xml)
        {
            return Deserialize<T>(xml);
        }
    }
}

/*
 * Writes service call output as XML text into an in-memory StringBuilder through a single
 * XmlWriter. Callers drive it with Start/End pairs in nesting order (servicecall, containers, key,
 * ins/outs, property), and every opened element must be closed by its matching End call. Most
 * write methods flush, so the buffer always holds what has been written so far. GetFormattedOutput
 * returns the accumulated text. SetServiceCallBase must be called before WriteSCEnd, because
 * WriteSCEnd reads the call's counters and subscriber list.
 */
using System;
using System.Text;
using System.Xml;
using Torderel.ConfigDB.Datatypes;
using Torderel.ConfigDB.ServiceCallSystem.Internals;

namespace Torderel.ConfigDB.ServiceCallSystem.OutputFormatter
{
    /// <summary>
    /// An XML formatter for service call output.
    /// </summary>
    internal class XmlServiceCallOutputFormatter : IServiceCallOutputFormatter
    {
        /// <summary>
        /// Shared by the writer for its whole lifetime; the settings are fixed in the constructor,
        /// before the writer is created.
        /// </summary>
        private readonly XmlWriterSettings xmlSettings = new XmlWriterSettings();
        /// <summary>
        /// Receives all written XML; GetFormattedOutput returns its contents.
        /// </summary>
        private StringBuilder xmlContents = new StringBuilder();
        private XmlWriter xmlWriter;
        
        private string StartTime { get; set; }
        private string EndTime { get; set; }
        private IServiceCallBase ServiceCall { get; set; }

        public XmlServiceCallOutputFormatter()
        {
            this.xmlSettings.Indent = true;
            this.xmlSettings.OmitXmlDeclaration = true;
            // Fragment conformance lets several top-level elements follow each other without a
            // root element, and OmitXmlDeclaration keeps the text free of an XML declaration, so
            // pieces can be appended into other output.
            this.xmlSettings.ConformanceLevel = ConformanceLevel.Fragment;

            this.xmlWriter = XmlWriter.Create(xmlContents, xmlSettings);
        }

        /// <summary>
        /// Creates an output formatter - a remote temporarily one - based on passed output formatter.
        /// </summary>
        /// <returns>Output formatter.</returns>
        public IServiceCallOutputFormatter CreateFormatter()
        {
            // The new formatter has its own empty buffer and writer and copies no state from this
            // one, so text written to it can be inserted elsewhere as a separate block.
            return new XmlServiceCallOutputFormatter();
        }


        public void WriteSCStart()
        {
			// This element stays open until WriteSCEnd closes it after the statistic block.
			xmlWriter.WriteStartElement("servicecall");
            xmlWriter.Flush();
        }

        /// <summary>
        /// Attributes can only be written while a start tag is still open, so this must follow
        /// WriteSCStart before any child element or text.
        /// </summary>
        public void WriteSCName(string serviceCallName, string description)
        {
            xmlWriter.WriteAttributeString("name", serviceCallName);
            xmlWriter.WriteAttributeString("description", description);
            xmlWriter.Flush();
        }
		
		/// <summary>
		/// Same placement rule as WriteSCName; additionally writes the type attribute.
		/// </summary>
		public void WriteSCNameEx(string serviceCallName, string description, string typeAsString)
        {
            xmlWriter.WriteAttributeString("name", serviceCallName);
            xmlWriter.WriteAttributeString("description", description);
            xmlWriter.WriteAttributeString("type", typeAsString);
            xmlWriter.Flush();
        }

        public void WriteSCStartTime()
        {
			StartTime = DateTime.Now.ToUniversalTime().ToString();
        }

        public void WriteSCEndTime()
        {
			EndTime = DateTime.Now.ToUniversalTime().ToString();
        }
		
		/// <summary>
		/// Creates the starting element when a batch of service calls was called. This is not the noral behaviour. Normally, for
        /// sth like this, a container notion is chosen (eg. WriteSCContainerStart)
		/// </summary>
        public void WriteSCBatchStart()
        {
			xmlWriter.WriteStartElement("servicecalls");
            xmlWriter.Flush();
        }

        public void WriteSCBatchEnd()
        {
            xmlWriter.WriteEndElement();
            xmlWriter.Flush();
        }

        /// <summary>
        /// Leaves the container open until WriteSCContainerEnd; the description attribute is
        /// written only when it is non-null.
        /// </summary>
        public void WriteSCContainerStart(string name, string description)
        {
            xmlWriter.WriteStartElement("container");
            xmlWriter.WriteAttributeString("name", name);

            if (description != null)
                xmlWriter.WriteAttributeString("description", description);

            xmlWriter.Flush();
        }

        public void WriteSCContainerEnd()
        {
            xmlWriter.WriteEndElement();
            xmlWriter.Flush();
        }

        /// <summary>
        /// Writes the statistic block and then closes two elements: statistic at the first end, and
        /// the servicecall element opened by WriteSCStart at the second. ServiceCall must have been
        /// set, because its counters and SubscriberList are read here. Times use the current
        /// culture's DateTime.ToString format, while counters use the invariant extension.
        /// </summary>
        public void WriteSCEnd()
        {
			xmlWriter.WriteStartElement("statistic");
            xmlWriter.WriteElementString("starttime", DateTime.Now.ToUniversalTime().ToString());
            xmlWriter.WriteElementString("endtime", DateTime.Now.ToUniversalTime().ToString());
            xmlWriter.WriteElementString("subscribercalled", ServiceCall.SubscriberCalledCounter.ToStringInvariant());
            xmlWriter.WriteElementString("respondinghandlers", ServiceCall.HandlerRespondedCounter.ToStringInvariant());

            xmlWriter.WriteStartElement("subscribers");
            foreach (var lv_subscriber in ServiceCall.SubscriberList)
            {
                xmlWriter.WriteStartElement("subscriber");
                // Each subscriber's ToString text goes into a CDATA section, so characters such as
                // < need no escaping.
                xmlWriter.WriteCData(lv_subscriber.ToString());
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();

            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.Flush();
        }

        /// <summary>
        /// These four methods do not flush; the next flushing call or GetFormattedOutput brings
        /// their output into the buffer.
        /// </summary>
        public void WriteStartInParams()
        {
            xmlWriter.WriteStartElement("ins");
        }

        public void WriteEndInParams()
        {
            xmlWriter.WriteEndElement();
        }

        public void WriteStartOutParams()
        {
            xmlWriter.WriteStartElement("outs");
        }

        public void WriteEndOutParams()
        {
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Opens a property element and leaves it open, so that WriteValue can add the description
        /// attribute and the value to it.
        /// </summary>
        public void WriteValueName(string name)
        {
            xmlWriter.WriteStartElement("property");
            xmlWriter.WriteAttributeString("name", name);
        }

        /// <summary>
        /// Must come directly after WriteValueName, because the description attribute has to be
        /// written before the CDATA content. The property element is not closed here.
        /// </summary>
        public void WriteValue(string value, string description)
        {
            if (description != null)
                xmlWriter.WriteAttributeString("description", description);

            xmlWriter.WriteCData(value);
        }

        /// <summary>
        /// Writes a whole property in one call: it opens the element, sets the attributes, writes
        /// the value and closes the element.
        /// </summary>
        public void WriteCompleteValue(string name, string value, string description)
        {
            xmlWriter.WriteStartElement("property");
            xmlWriter.WriteAttributeString("name", name);

            if (description != null)
                xmlWriter.WriteAttributeString("description", description);

            xmlWriter.WriteCData(value);
            xmlWriter.WriteEndElement();

            xmlWriter.Flush();
        }

        /// <summary>
        /// Leaves the key element open; EndKey closes it.
        /// </summary>
        public void WriteKey(string keyName)
        {
            xmlWriter.WriteStartElement("key");
            xmlWriter.WriteAttributeString("name", keyName);
            xmlWriter.Flush();
        }

        public string GetFormattedOutput()
        {
            // Flushing first makes sure any pending writes, including those from non-flushing
            // methods, are in the buffer before it is read.
            xmlWriter.Flush();
            return xmlContents.ToString();
        }

        public void Append(string contentsToAppend)
        {
            // WriteRaw inserts the text without escaping, so the caller must pass well-formed XML;
            // the text lands inside whichever element is currently open.
            xmlWriter.WriteRaw(contentsToAppend);
        }

        /// <summary>
        /// Both document hooks do nothing in this formatter, because a fragment needs no document
        /// wrapper.
        /// </summary>
        public void DocumentStart(string startOff)
        {
        }
        
        public void DocumentEnd(string finisher)
        {
        }

        public void EndKey()
        {
            xmlWriter.WriteEndElement(); // keyName
            xmlWriter.Flush();
        }

        public void SetServiceCallBase(IServiceCallBase serviceCallBase)
        {
            ServiceCall = serviceCallBase;
        }
    }
}

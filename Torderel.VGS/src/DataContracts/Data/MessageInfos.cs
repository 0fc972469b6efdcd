using System.Collections.Generic;
using System.Xml.Serialization;

namespace Torderel.VGS.DataContracts.Data
{
    /// <summary>
    /// Message catalogue root; every type shares this namespace, and elements outside it are not
    /// matched on read.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://xml.vendor.example/Framework/Messages/MessageInfo/v01")]
    [XmlRoot(ElementName = "messageInfos", Namespace = "http://xml.vendor.example/Framework/Messages/MessageInfo/v01", IsNullable = false)]
    [XmlSerializerAssembly("Torderel.VGS.DataContracts.XmlSerializers")]
    public class MessageInfos
    {
        /// <summary>
        /// Initialised so a document without messages yields an empty list, not null.
        /// </summary>
        [XmlArray("messages")]
        [XmlArrayItem("message", IsNullable = false)]
        public List<Message> Messages { get; set; } = new List<Message>();
    }

    [XmlType(AnonymousType = true, Namespace = "http://xml.vendor.example/Framework/Messages/MessageInfo/v01")]
    public class Message
    {
        [XmlElement("identification")]
        public string Identification { get; set; }

        /// <summary>
        /// Read from an attribute on the message element, not a child element.
        /// </summary>
        [XmlAttribute("messageID")]
        public string MessageId { get; set; }

        [XmlElement("title")]
        public string Title { get; set; }

        [XmlElement("text")]
        public string Text { get; set; }

        [XmlElement("helpKey")]
        public string HelpKey { get; set; }

        [XmlElement("severity")]
        public string Severity { get; set; }

        /// <summary>
        /// Left null when the answers element is absent.
        /// </summary>
        [XmlArray("answers")]
        [XmlArrayItem("answer", IsNullable = false)]
        public List<string> Answers { get; set; }

        /// <summary>
        /// AnswerRef points to one of the entries in Answers.
        /// </summary>
        [XmlElement("answerDefault")]
        public AnswerDefault AnswerDefault { get; set; }

        /// <summary>
        /// Decimal keeps version numbers such as 1.10 exact when parsed.
        /// </summary>
        [XmlElement("version")]
        public decimal Version { get; set; }
        [XmlElement("category")]
        public string Category { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://xml.vendor.example/Framework/Messages/MessageInfo/v01")]
    public class AnswerDefault
    {
        [XmlAttribute("answerRef")]
        public string AnswerRef { get; set; }
    }
}

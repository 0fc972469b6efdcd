namespace Torderel.Framework.PlugInModel
{
    using System.Xml.Serialization;

    [System.Serializable()]
    public class PlugInRefXml
    {
        /// <summary>
        /// The key is the element's text content, as in &lt;plugInRef&gt;name&lt;/plugInRef&gt;.
        /// </summary>
        [XmlText]
        public string Key
        {
            get
            {
                return this.keyField;
            }
            set
            {
                this.keyField = value;
            }
        }

        private string keyField;
    }
}

namespace Torderel.VGS.Core
{
    using System.Xml;
    using System.Xml.Schema;

    public static class XmlValidation
    {
        /// <summary>
        /// Returns a new settings object on each call, so callers can add schemas without affecting
        /// one another.
        /// </summary>
        public static XmlReaderSettings GetSettings()
        {
            var settings = new XmlReaderSettings();
            settings.ValidationType = ValidationType.Schema;
            // Any DTD in the input makes the reader throw instead of processing it.
            settings.DtdProcessing = DtdProcessing.Prohibit;
            // AllowXmlAttributes lets xml:* attributes such as xml:lang pass validation even when
            // the schema does not declare them.
            settings.ValidationFlags |= XmlSchemaValidationFlags.AllowXmlAttributes;
            return settings;
        }
    }
}

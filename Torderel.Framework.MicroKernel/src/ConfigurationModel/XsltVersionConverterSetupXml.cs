using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using Torderel.Framework.ConfigurationModel;

namespace Torderel.Framework.ConfigurationModel
{
	/// <remarks/>
	[GeneratedCodeAttribute("SOLVERIA xsd.exe", "")]
	[Serializable]
	[XmlSerializerAssemblyAttribute]
	[XmlRootAttribute("versionConversion")]
	public class XsltVersionConverterSetupXml
	{
		private XsltVersionStylesheetSetupXml[] readTransformationsField;
		private XsltVersionStylesheetSetupXml[] writeTransformationsField;

		/// <remarks/>
		[XmlElement("read")]
		public XsltVersionStylesheetSetupXml[] ReadTransformations
		{
			get { return readTransformationsField; }
			set { readTransformationsField = value; }
		}

		/// <remarks/>
		[XmlElement("write")]
		public XsltVersionStylesheetSetupXml[] WriteTransformations
		{
			get { return writeTransformationsField; }
			set { writeTransformationsField = value; }
		}
	}

	/// <remarks/>
	[Serializable]
	public class XsltVersionStylesheetSetupXml
	{
		private string versionField;

		private string fileNameField;

		/// <remarks/>
		[XmlAttribute("version")]
		public string Version
		{
			get { return versionField; }
			set { versionField = value; }
		}

		/// <remarks/>
		[XmlAttribute("fileName")]
		public string FileName
		{
			get { return fileNameField; }
			set { fileNameField = value; }
		}
	}
}

namespace Torderel.Framework.PlugInModel
{
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    [GeneratedCode("SOLVERIA xsd.exe", "")]
    [XmlRoot(Namespace = "http://xml.torderel.de/Framework/PlugInModel/PlugInManager/v01", ElementName = "plugInManager")]
    [XmlSerializerAssembly]
    [System.Serializable()]
    public class PlugInManagerSetupXml
    {
        [XmlElement("plugInPackage")]
        public PlugInPackageXml[] PlugInPackages
        {
            get
            {
                return this.plugInPackagesField;
            }
            set
            {
                this.plugInPackagesField = value;
            }
        }

        private PlugInPackageXml[] plugInPackagesField;
    }
}

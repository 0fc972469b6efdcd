namespace Torderel.Framework.Collections
{
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <summary>
    /// XML setup container for the <see cref="TypeCatalog"/>.
    /// </summary>
    /// <remarks>
    /// For executing this task use the command line tool <c>xsd.exe</c>.
    /// From an Visual Studio 2005 command shell do this:
    /// <code>
    /// 	xsd.exe /classes Torderel.Framework.MicroKernel/Collections/TypeCatalogSetup.xsd
    /// 	Then move the generated class file into your project's directory.
    /// </code>
    /// </remarks>
    [System.Xml.Serialization.XmlRootAttribute("typeCatalog", Namespace="http://xml.torderel.example/Framework/Collections/TypeCatalog/v01")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("SOLVERIA xsd.exe", "")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class TypeCatalogSetupXml
    {
        private TypeCatalogEntrySetupXml[] typeCatalogEntries;
        
        [System.Xml.Serialization.XmlArrayAttribute("typeCatalogEntries")]
        [System.Xml.Serialization.XmlArrayItemAttribute("typeCatalogEntry")]
        public TypeCatalogEntrySetupXml[] TypeCatalogEntries
        {
            get
            {
                return this.typeCatalogEntries;
            }
            set
            {
                this.typeCatalogEntries = value;
            }
        }
    }
}

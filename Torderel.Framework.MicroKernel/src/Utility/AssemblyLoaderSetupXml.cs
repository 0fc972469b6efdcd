using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Torderel.Framework.Utility
{
    [Serializable()]
    [GeneratedCodeAttribute("SOLVERIA xsd.exe", "")]
    [XmlRootAttribute("assemblyLoader")]
    [XmlSerializerAssemblyAttribute()]
    public sealed class AssemblyLoaderSetupXml
    {
        [XmlAttributeAttribute("forcePlugInReflection")]
        public bool ForcePlugInReflection
        {
            get;
            set;
        }

        [XmlAttributeAttribute("searchPathsFirst")]
        public bool SearchPathsFirst
        {
            get;
            set;
        }

        [XmlIgnoreAttribute()]
        public bool SearchPathsFirstSpecified
        {
            get;
            set;
        }

        [XmlArray("searchPaths")]
        [XmlArrayItemAttribute("searchPath")]
        public PathXml[] SearchPaths
        {
            get;
            set;
        }
    }

    [Serializable()]
    public class PathXml
    {
        [XmlAttributeAttribute("value")]
        public string Value
        {
            get;
            set;
        }
    }
}

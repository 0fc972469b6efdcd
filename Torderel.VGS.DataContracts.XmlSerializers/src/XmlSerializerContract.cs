namespace Microsoft.Xml.Serialization.GeneratedAssembly
{
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// Contract of the pre-generated XML serializer assembly that the Torderel.VGS data classes
    /// name in their [XmlSerializerAssembly("Torderel.VGS.DataContracts.XmlSerializers")]
    /// attribute (the build output of the serializer generator, which is not here). The
    /// XmlSerializer loads this assembly and asks the contract whether it holds pre-generated code
    /// for a type; it holds none, so the XmlSerializer generates the serializer at run time, as it
    /// does for types without such an assembly.
    /// </summary>
    public class XmlSerializerContract : XmlSerializerImplementation
    {
        public override bool CanSerialize(Type type)
        {
            return false;
        }
    }
}

using System.Xml.Serialization;

namespace Torderel.Framework.ObjectBuilder {
	/// <summary>
	/// Values are XML-serialized in this namespace, so renaming a value changes the XML it reads
	/// and writes.
	/// </summary>
	[XmlType(Namespace="urn:Torderel/Framework/ObjectBuilder")]
	[XmlRoot(Namespace="urn:Torderel/Framework/ObjectBuilder")]
	public enum NotPresentBehavior {
		CreateNew,
		ReturnNull,
		Throw,
		NotSatisfied = ReturnNull,
		Ignore = ReturnNull,
		DoNothing = ReturnNull,
		DoNotAssign = ReturnNull,
		ReturnDefaultValue = ReturnNull,
		DoNotCreate = ReturnNull,
		ThrowsException = Throw,
		Exception = Throw,
		ThrowIfNotPresent = Throw,
		NotCreatedAndRaiseException = Throw,
		NotAllowed = Throw,
		Fail = Throw,
		ApplicationError = Throw
	}
}

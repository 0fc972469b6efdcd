using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Xml.Serialization;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Collections
{
	/// <summary>
	/// Maps keys (names or key types) to the types registered for them; a type named by its
	/// assembly-qualified name (optionally of a plug-in) is resolved on the first lookup.
	/// </summary>
	public interface ITypeCatalog
	{
		bool Add([NotNull] string key, [NotNull] Type reflectedType);

		bool Add([NotNull] Type keyType, [NotNull] Type reflectedType);

		bool Add([NotNull] string key, [NotNull] string typeName);

		bool Add([NotNull] string key, [NotNull] string typeName, [CanBeNull] string plugInRef, InstanceLocation remoteType);

		bool Add([NotNull] Type keyType, [NotNull] string typeName, [CanBeNull] string plugInRef, InstanceLocation remoteType);

		void Remove([NotNull] string key);

		void Remove([NotNull] Type keyType);

		[NotNull]
		ReadOnlyCollection<Type> FindAll([NotNull] TypeCatalogPredicate match);

		[CanBeNull]
		Type Find([NotNull] TypeCatalogPredicate match);

		[CanBeNull]
		Type GetRegisteredType([NotNull] string key);

		[CanBeNull]
		Type GetRegisteredType([NotNull] string key, bool lookupOnly);

		[CanBeNull]
		Type GetRegisteredType([NotNull] string key, TypePlugInNotLoadableBehavior behavior);

		[CanBeNull]
		Type GetRegisteredType([NotNull] Type keyType);

		[CanBeNull]
		Type GetRegisteredType([NotNull] Type keyType, bool lookupOnly);

		[CanBeNull]
		Type GetRegisteredType([NotNull] Type keyType, TypePlugInNotLoadableBehavior behavior);

		[NotNull]
		ReadOnlyCollection<Type> GetRegisteredTypes();

		InstanceLocation GetInstanceLocation([NotNull] Type keyType);

		[Pure]
		bool Contains([NotNull] string key);
	}

	/// <summary>
	/// Where the instances of a registered type live.
	/// </summary>
	[XmlType(Namespace = "http://xml.torderel.example/Framework/Collections/TypeCatalog/v01")]
	public enum InstanceLocation
	{
		[XmlEnum("none")]
		None,

		[XmlEnum("local")]
		Local,

		[XmlEnum("remote")]
		Remote
	}

	/// <summary>
	/// What a type lookup does when the plug-in holding the type cannot be loaded.
	/// </summary>
	public enum TypePlugInNotLoadableBehavior
	{
		Throw,

		ReturnNull
	}

	/// <summary>
	/// One entry of the type catalog section.
	/// </summary>
	public sealed class TypeCatalogEntrySetup
	{
		public TypeCatalogEntrySetup()
		{
		}

		public TypeCatalogEntrySetup([NotNull] TypeCatalogEntrySetupXml entryXml)
		{
			Guard.ArgumentNotNull(entryXml, nameof(entryXml));
			Key = entryXml.Key;
			TypeName = entryXml.TypeName;
			PlugInRef = entryXml.PlugInRef;
			InstanceLocation = entryXml.InstanceLocation;
		}

		public string Key { get; set; }

		public string TypeName { get; set; }

		[CanBeNull]
		public string PlugInRef { get; set; }

		public InstanceLocation InstanceLocation { get; set; }

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "{0} = {1}", Key, TypeName);
		}
	}

	/// <summary>
	/// The XML form of <see cref="TypeCatalogEntrySetup"/>.
	/// </summary>
	[Serializable]
	[GeneratedCode("SOLVERIA xsd.exe", "")]
	[XmlType(Namespace = "http://xml.torderel.example/Framework/Collections/TypeCatalog/v01")]
	public class TypeCatalogEntrySetupXml
	{
		[XmlAttribute("key")]
		public string Key { get; set; }

		[XmlAttribute("typeName")]
		public string TypeName { get; set; }

		[XmlAttribute("plugInRef")]
		public string PlugInRef { get; set; }

		[XmlAttribute("instanceLocation")]
		public InstanceLocation InstanceLocation { get; set; }
	}
}

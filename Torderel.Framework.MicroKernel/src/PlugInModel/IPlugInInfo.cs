using System;
using System.Collections.Generic;
using System.Reflection;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.PlugInModel {
	/// <summary>
	/// Every list is non-null with non-null items; the assembly may be null.
	/// </summary>
	public interface IPlugInInfo {

		[NotNull]
		string PlugInName { get; }

		[NotNull, ItemNotNull]
		IList<Attribute> Attributes { get; }

		[NotNull, ItemNotNull]
		IList<string> Dependencies { get; }

		[NotNull, ItemNotNull]
		IList<System.Type> ExportedTypes { get; }

		[CanBeNull]
		Assembly PlugInAssembly { get; }

		/// <summary>
		/// Returns null when the type cannot be resolved.
		/// </summary>
		[CanBeNull]
		System.Type GetType([NotNull] string typeName);
	}
}

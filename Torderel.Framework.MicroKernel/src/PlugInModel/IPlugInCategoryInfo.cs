using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.PlugInModel {
	/// <summary>
	/// Custom parameters are never null.
	/// </summary>
	public interface IPlugInCategoryInfo : Collections.IKeyedObject {

		string PlugInRef { get; }

		[NotNull]
		Collections.IKeyValueDictionary<string, object> CustomParameters { get; }
	}
}

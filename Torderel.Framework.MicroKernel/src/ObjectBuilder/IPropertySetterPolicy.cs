using System.Collections.Generic;

namespace Torderel.Framework.ObjectBuilder {
	/// <summary>
	/// The Properties dictionary is keyed by name.
	/// </summary>
	public interface IPropertySetterPolicy : IBuilderPolicy {

		Dictionary<string, IPropertySetterInfo> Properties { get; }
	}
}

using System.Collections.Generic;

namespace Torderel.Framework.ObjectBuilder {
	/// <summary>
	/// The Methods dictionary is keyed by name.
	/// </summary>
	public interface IMethodPolicy : IBuilderPolicy {

		Dictionary<string, IMethodCallInfo> Methods { get; }
	}
}

using System;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ObjectBuilder {
	/// <summary>
	/// Returns the parameter's type and its value, both resolved through the build context.
	/// </summary>
	public interface IParameter {

		Type GetParameterType([NotNull] IBuilderContext context);

		object GetValue([NotNull] IBuilderContext context);
	}
}

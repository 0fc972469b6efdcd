using System;

namespace Torderel.Framework.ObjectBuilder {
	/// <summary>
	/// Builds up and tears down objects through a provider instead of the reflection-based
	/// strategies.
	/// </summary>
	public interface IZeroReflectionProvider {
		object BuildUp(IBuilderContext context, Type typeToBuild, object alreadyExisting, string idToBuild);
		object TearDown(IBuilderContext context, object item, Type type);
	}
}

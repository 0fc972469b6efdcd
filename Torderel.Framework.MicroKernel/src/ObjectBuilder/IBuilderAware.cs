using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ObjectBuilder {
	/// <summary>
	/// OnBuiltUp gets the id that was built, which may be null.
	/// </summary>
	public interface IBuilderAware {
		void OnBuiltUp([CanBeNull] string id);

		void OnTearingDown();
	}
}

using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ObjectBuilder
{
	/// <summary>
	/// Locator may be null, so strategies must handle a build with no locator.
	/// </summary>
	public interface IBuilderContext {
		IBuilderStrategy HeadOfChain { get; }

		[CanBeNull]
		IReadWriteLocator Locator { get; }

		PolicyList Policies { get; }

		/// <summary>
		/// Returns null when currentStrategy is the last one in the chain.
		/// </summary>
		[Pure, CanBeNull]
		IBuilderStrategy GetNextInChain([NotNull]IBuilderStrategy currentStrategy);
	}
}

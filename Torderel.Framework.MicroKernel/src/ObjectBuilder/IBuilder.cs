using System.Xml.Serialization;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ObjectBuilder {
	/// <summary>
	/// Holds the policies and staged strategies used to build and tear down objects.
	/// </summary>
	public interface IBuilder<TStageEnum> {

		PolicyList Policies {
			get;
		}

		StrategyList<TStageEnum> Strategies {
			get;
		}

		/// <summary>
		/// The locator, id and existing object may be null; transient policies are params, but none
		/// of their entries may be null.
		/// </summary>
		object BuildUp([CanBeNull] IReadWriteLocator locator, [NotNull] System.Type typeToBuild, [CanBeNull] string idToBuild, [CanBeNull] object existing, [NotNull, ItemNotNull] params PolicyList[] transientPolicies);

		/// <summary>
		/// Generic form of BuildUp that returns the result typed as TTypeToBuild.
		/// </summary>
		TTypeToBuild BuildUp<TTypeToBuild>([CanBeNull] IReadWriteLocator locator, [CanBeNull] string idToBuild, [CanBeNull] object existing, [NotNull, ItemNotNull] params PolicyList[] transientPolicies);

		/// <summary>
		/// The return value is never null.
		/// </summary>
		[NotNull]
		TItem TearDown<TItem>([CanBeNull] IReadWriteLocator locator, [NotNull] TItem item);
	}
}

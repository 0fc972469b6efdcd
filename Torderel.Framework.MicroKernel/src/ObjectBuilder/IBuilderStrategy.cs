using System;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ObjectBuilder {
	/// <summary>
	/// A null context halts, as the contract annotation states; existing and idToBuild may be null.
	/// </summary>
	public interface IBuilderStrategy {

		[ContractAnnotation("context:null => halt")]
		object BuildUp([NotNull] IBuilderContext context, [NotNull] Type typeToBuild, [CanBeNull] object existing, [CanBeNull] string idToBuild);

		/// <summary>
		/// TearDown never returns null.
		/// </summary>
		[ContractAnnotation("context:null => halt")]
		[NotNull]
		object TearDown([NotNull] IBuilderContext context, [NotNull] object item);
	}
}

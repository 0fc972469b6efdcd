using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ObjectBuilder
{
	/// <summary>
	/// Head is null while the chain is empty.
	/// </summary>
	public interface IBuilderStrategyChain {
		[CanBeNull]
		IBuilderStrategy Head { get; }

		void Add([NotNull] IBuilderStrategy strategy);

		/// <summary>
		/// Every element must be an IBuilderStrategy and not null; a null sequence halts.
		/// </summary>
		[ContractAnnotation("newStrategies:null => halt")]
		void AddRange([NotNull, ItemNotNull] IEnumerable newStrategies);

		/// <summary>
		/// Null means the end of the chain has been reached.
		/// </summary>
		[Pure, CanBeNull]
		IBuilderStrategy GetNext([NotNull] IBuilderStrategy currentStrategy);
	}
}

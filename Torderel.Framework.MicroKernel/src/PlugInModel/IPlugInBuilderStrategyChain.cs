using System.Collections;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.PlugInModel {
	public interface IPlugInBuilderStrategyChain {

		/// <summary>
		/// Head is null when the chain is empty, for example right after Clear.
		/// </summary>
		[CanBeNull]
		IPlugInBuilderStrategy Head { get; }

		void Add(IPlugInBuilderStrategy strategy);

		[ContractAnnotation("strategyRange:null => halt")]
		void AddRange([NotNull]IEnumerable strategyRange);

		void Clear();

		[CanBeNull]
		IPlugInBuilderStrategy GetNext([NotNull]IPlugInBuilderStrategy currentStrategy);
	}
}

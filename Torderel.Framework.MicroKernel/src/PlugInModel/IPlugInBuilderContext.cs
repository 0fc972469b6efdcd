using System;
using System.Collections.Generic;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.PlugInModel {
	public interface IPlugInBuilderContext {

		IPlugInBuilderStrategy HeadOfChain { get; }

		Torderel.Framework.ObjectBuilder.IReadWriteLocator Locator { get; }

		[NotNull]
		PlugInBuilderPolicyList Policies { get; }

		/// <summary>
		/// Never null; failures are collected here while plug-ins are built.
		/// </summary>
		[NotNull]
		ICollection<Exception> Errors { get; }

		/// <summary>
		/// Returns null when currentStrategy is the last in the chain.
		/// </summary>
		[CanBeNull]
		IPlugInBuilderStrategy GetNextInChain(IPlugInBuilderStrategy currentStrategy);
	}
}

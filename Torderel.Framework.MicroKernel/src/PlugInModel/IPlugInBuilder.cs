using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.PlugInModel {
	/// <summary>
	/// Builds plug-ins through the strategies registered for each stage.
	/// </summary>
	public interface IPlugInBuilder<TStageEnum> {

		[NotNull]
		PlugInBuilderPolicyList Policies { get; }

		[NotNull]
		PlugInBuilderStrategyList<TStageEnum> Strategies { get; }

		/// <summary>
		/// breakOnError chooses between stopping at the first failure and continuing with the
		/// remaining plug-ins.
		/// </summary>
		void BuildUp(Torderel.Framework.ObjectBuilder.IReadWriteLocator locator, IPlugInInfo plugIn, bool breakOnError, params PlugInBuilderPolicyList[] transientPolicies);

		void BuildUp(Torderel.Framework.ObjectBuilder.IReadWriteLocator locator, IPlugInInfo[] plugIns, bool breakOnError, params PlugInBuilderPolicyList[] transientPolicies);

		/// <summary>
		/// Runs only the stages from fromStage to toStage and returns the context, so its Errors
		/// can be checked afterwards.
		/// </summary>
		IPlugInBuilderContext PartialBuildUp(Torderel.Framework.ObjectBuilder.IReadWriteLocator locator, TStageEnum fromStage, TStageEnum toStage, IPlugInInfo[] plugIns, bool breakOnError, params PlugInBuilderPolicyList[] transientPolicies);

		void TearDown(Torderel.Framework.ObjectBuilder.IReadWriteLocator locator, IPlugInInfo plugIn);

		/// <summary>
		/// A null plug-in array halts.
		/// </summary>
		[ContractAnnotation("plugIns:null => halt")]
		void TearDown(Torderel.Framework.ObjectBuilder.IReadWriteLocator locator, [NotNull]IPlugInInfo[] plugIns);
	}
}

using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.PlugInModel {
	public interface IPlugInBuilderStrategy {

		/// <summary>
		/// Both the context and the plug-in must not be null.
		/// </summary>
		void BuildUp([NotNull]IPlugInBuilderContext context, [NotNull]IPlugInInfo plugIn);

		void TearDown(IPlugInBuilderContext context, IPlugInInfo plugIn);
	}
}

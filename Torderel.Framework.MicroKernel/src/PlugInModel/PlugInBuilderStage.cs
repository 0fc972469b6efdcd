namespace Torderel.Framework.PlugInModel {
	public enum PlugInBuilderStage {
		Evaluation,
		Extension,
		PreActivation,
		Activation,
		PostActivation,
		/// <summary>
		/// Set explicitly to 999 so it sorts after every other stage, leaving room for stages added
		/// before it.
		/// </summary>
		Finish = 999
	}
}

namespace Torderel.Framework.PresentationModel.Help
{
	/// <summary>
	/// Used to provide values used by the  WinControlHelpAdapter of SOLVERIA.
	/// </summary>
	public static class SolveriaWinControlHelpAdapter
	{
		/// <summary>
		/// The class name of SOLVERIA WinControlHelpAdapter.
		/// </summary>
		public const string ClassName = "Torderel.Framework.PresentationModel.Help.WinControlHelpAdapter";

		/// <summary>
		/// The key for a additional parameter object that holds the Control's initial help object id.
		/// </summary>
		public const string AdditionalParameterObjectHelpId = "objectHelpId";

		/// <summary>
		/// The key for a additional parameter object that holds a dictionary of sub object help infos on initial control level.
		/// </summary>
		public const string AdditionalParameterObjectSubObjectHelpInfos = "subObjectHelpInfos";

		/// <summary>
		/// The name of the plugin for SOLVERIA Helping.
		/// </summary>
		public const string PlugInName = "Torderel.Framework.Windows.Help";
	}
}

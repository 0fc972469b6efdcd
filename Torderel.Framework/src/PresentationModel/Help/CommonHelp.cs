namespace Torderel.Framework.PresentationModel.Help
{
	/// <summary>
	/// This static class holds often used constant values used for help system in SOLVERIA.
	/// </summary>
	public static class CommonHelp
	{
		/// <summary>
		/// The name of the standard help info assembly.
		/// </summary>
		public const string HelpInfoAssembly = "Torderel.Framework.Windows.Help.dll";

		/// <summary>
		/// The name of the standard help info file.
		/// </summary>
		public const string HelpInfoFile = "Torderel.Framework.Windows.Help.CommonHelp.config";

		/// <summary>
		/// The name of the standard help info section in the configuration file.
		/// </summary>
		public const string HelpInfoSection = "Torderel.Framework.PresentationModel.Help.HelpDataSetup";

		/// <summary>
		/// The name of the standard help info handler.
		/// </summary>
		public const string HelpDataHandler = "Torderel.Framework.PresentationModel.Help.XmlHelpDataHandler";

		/// <summary>
		/// The key (Id) of the standard help info handler instance created on user level.
		/// </summary>
		public const string HelpDataHandlerId = "Torderel.Framework.PresentationModel.Help.CommonHelp";

		/// <summary>
		/// The key of the main form that is used to show context help on keyboard press of F1.
		/// </summary>
		public const string MainForm = "Torderel.Framework.MainForm";
	}
}

namespace Torderel.Framework.PresentationModel.Help
{
	/// <summary>
	/// Class name and creation parameter keys used when the help data handler is created by name.
	/// </summary>
	public static class SolveriaHelpDataHandler
	{
		/// <summary>
		/// The class name of SOLVERIA help data handler.
		/// </summary>
		public const string XmlHelpDataHandlerClassName = "Torderel.Framework.PresentationModel.Help.XmlHelpDataHandler";
		/// <summary>
		/// Creation parameter key for the XML file name.
		/// </summary>
		public const string CreationParameterFileName = "fileName";

		/// <summary>
		/// Creation parameter key for the configuration section,
		/// where the XML help data shall be found.
		/// </summary>
		public const string CreationParameterSectionName = "sectionName";

		/// <summary>
		/// Creation paramater key for the assembly name.
		/// </summary>
		public const string CreationParameterAssemblyName = "assemblyName";

		/// <summary>
		/// Creation parameter key for the web service end point reference name.
		/// </summary>
		public const string CreationParameterServiceEndpointRef = "serviceEndpointRef";

		/// <summary>
		/// Must match the plug-in name used for the help adapter, which holds the same string.
		/// </summary>
		public const string PlugInName = "Torderel.Framework.Windows.Help";
	}
}

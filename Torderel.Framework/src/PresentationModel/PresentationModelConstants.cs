namespace Torderel.Framework.PresentationModel
{
	/// <summary>
	/// Shared lookup keys for shell objects; locators and registrations must use these exact
	/// strings, so renaming a value breaks every lookup that uses it.
	/// </summary>
	public static class PresentationModelConstants
	{
		/// <summary>
		/// The key of the ShellWorkspace
		/// </summary>
		public const string ShellWorkspace = "shellWorkspace";

		/// <summary>
		/// The key of the DefaultDialogWorkspace.
		/// </summary>
		public const string DefaultDialogWorkspace = "defaultDialogWorkspace";

		/// <summary>
		/// The key of the default CommandBarControlTemplateStatusAdapter.
		/// </summary>
		public const string DefaultCommandBarControlTemplateStatusAdapter = "defaultCommandBarControlTemplateStatusAdapter";

		/// <summary>
		/// Universal locator key. Its information will be accessed by lib with this value.
		/// </summary>
		public const string PresentationKeyLocatorKey = "presentationKey";

		/// <summary>
		/// Constant defining how wide the logo panel is.
		/// </summary>
		public const int BannerBarLogoPanelWidth = 88;
	}

	/// <summary>
	/// Keys under which workspace types are looked up in a type catalog.
	/// </summary>
	public static class TypeCatalogKeys
	{
		/// <summary>
		/// The value is the full type name, so moving or renaming that type also requires changing
		/// this key.
		/// </summary>
		public const string SdiWorkspace = "Torderel.Framework.PresentationModel.Workspaces.SdiWorkspace";
		public const string MdiWorkspace = "Torderel.Framework.PresentationModel.Workspaces.MdiWorkspace";
	}
}

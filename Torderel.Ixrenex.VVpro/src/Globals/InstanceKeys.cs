namespace Torderel.Ixrenex.VVpro.Globals
{
	/// <summary>
	/// Eindeutige Namen für Units oder Services
	/// </summary>
	public static class InstanceKeys
	{
		#region Workbench
		/// <summary>
		/// instance key for navigation work item
		/// </summary>
		public const string NavigationWorkItem = @"Torderel.Ixrenex.VVpro.NavigationWorkItem";

		/// <summary>
		/// instance key for the messages' work item (the tool window's messages)
		/// </summary>
		public const string MeldungenWorkItem = @"Torderel.Ixrenex.VVpro.MeldungenWorkItem";
		#endregion

		#region Related to tab
		/// <summary>
		/// instance key for tab closing behavior work item
		/// </summary>
		public const string TabClosingBehavoirWorkItem = @"Torderel.VVpro.WorkItemInstanceKeys.TabClosingBehavoirWorkItem";
		#endregion
	}
}

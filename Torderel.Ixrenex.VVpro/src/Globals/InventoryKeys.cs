namespace Torderel.Ixrenex.VVpro.Globals
{
	/// <summary>
	/// Eindeutiger Namen für die Objektübersicht der Anwendung.
	/// </summary>
	public static class InventoryKeys
	{
		/// <summary>
		/// instance key for the VVpro project inventory.
		/// </summary>
		public const string Main = @"Torderel.Ixrenex.VVpro.ProjectInventory";
	}
}

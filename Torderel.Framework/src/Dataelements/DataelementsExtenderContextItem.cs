namespace Torderel.Framework.Dataelements
{
	/// <summary>
	/// ExtenderContextItem to extend a datelement description.
	/// </summary>
	public class DataelementsExtenderContextItem : Torderel.Framework.Extenders.IExtenderContextItem
	{
		///<summary>
		///ctor
		///</summary>
		public DataelementsExtenderContextItem(int projectDeid, int? centralDeid, string shortname, string projectInventoryKey)
		{
			// Only the central id may be null; the project id is always set.
			ProjectDeid = projectDeid;
			ProjectInventoryKey = projectInventoryKey;
			ShortName = shortname;
			CentralDeid = centralDeid;
		}

		/// <summary>
		/// Containing Project Deid
		/// </summary>
		public int ProjectDeid { get; set; }

		/// <summary>
		/// Effective Central Deid
		/// </summary>
		public int? CentralDeid { get; set; }

		/// <summary>
		/// Shortname
		/// </summary>
		public string ShortName { get; set; }

		/// <summary>
		/// The inventory key of the dataelement
		/// </summary>
		public string ProjectInventoryKey { get; set; }
	}
}

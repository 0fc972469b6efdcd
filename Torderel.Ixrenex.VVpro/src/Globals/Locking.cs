namespace Torderel.Ixrenex.VVpro.Globals
{
	/// <summary>
	/// UKS/NUKO-Anbindung
	/// </summary>
	public static class Locking
	{
		/// <summary>
		/// Namespace für Key-Locks
		/// </summary>
		public const string LockNamespaceKey = "LOCk";
	}
}

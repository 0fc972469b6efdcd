namespace Torderel.Ixrenex.VVpro.Globals
{
	/// <summary>
	/// Defines const markers
	/// </summary>
	public static class Markers
	{
		/// <summary>
		/// Marker for not existing data
		/// </summary>
		public const int NonData = -1;

		/// <summary>
		/// Marker for duplicated data
		/// </summary>
		public const int DuplicatedData = -2;
	}
}

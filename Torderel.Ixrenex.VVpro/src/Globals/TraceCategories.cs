namespace Torderel.Ixrenex.VVpro.Globals
{
	/// <summary>
	/// Eindeutige Namen für Tracing
	/// </summary>
	public static class TraceCategories
	{
		/// <summary>
		/// TraceCategory die ganze EU-Anwendung traced
		/// </summary>
		public const string EUVVEverything = @"Torderel.Ixrenex.VVpro.TraceCategory";
	}
}

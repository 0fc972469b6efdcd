namespace Torderel.Framework.Diagnostics
{
	/// <summary>
	/// Defines trace formatter strings.
	/// </summary>
	public static class TraceFormatStrings
	{
		/// <summary>
		/// The default format string.
		/// </summary>
		public const string TraceDefault = "SOLVERIATrace";
	}
}

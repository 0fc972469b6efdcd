namespace Torderel.Framework.Security
{
	/// <summary>
	/// Holds the trace category derived from this class's own namespace.
	/// </summary>
	internal static class Namespace
	{
		/// <summary>
		/// Resolves to "Torderel.Framework.Security", so it follows any namespace rename.
		/// </summary>
		public static string TraceCategory { get; } = typeof(Namespace).Namespace;
	}
}

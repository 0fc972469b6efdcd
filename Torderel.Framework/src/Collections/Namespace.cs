namespace Torderel.Framework.Collections
{
	/// <summary>
	/// Provides trace category strings.
	/// </summary>
	internal static class Namespace
	{
		/// <summary>
		/// The name of this namespace. Used as trace category.
		/// </summary>
		public static string TraceCategory { get; private set; } = typeof(Namespace).Namespace;
	}
}

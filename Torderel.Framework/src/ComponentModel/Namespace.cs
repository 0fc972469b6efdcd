namespace Torderel.Framework.ComponentModel
{
	internal static class Namespace
	{
		/// <summary>
		/// The namespace name, used as the trace category.
		/// </summary>
		public static string TraceCategory { get; } = typeof(Namespace).Namespace;
	}
}

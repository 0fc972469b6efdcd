using System.Diagnostics.CodeAnalysis;

using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.FilterModel
{
	/// <summary>
	/// Informationen zu diesem Namensraum.
	/// </summary>
	[SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicMembers", Justification = "Mist. Aber hier erstmal fehlingorniert.")]
	static class Namespace
	{
		/// <summary>
		/// Der Datenkontext <see cref="TraceCategory">für Diagnoseausgaben</see> dieses Namensraumes
		/// </summary>
		public static string TraceCategory { get; } = typeof(Namespace).Namespace;
	}
}

using System.Diagnostics.CodeAnalysis;

using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.Environment
{
	/// <summary>
	/// Klassen des Terminal-Servers
	/// </summary>
	[SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicMembers", Justification = "Mist. Aber hier erstmal fehlingorniert.")]
	static class Namespace
	{
		#region Strings

		static string traceCategory = typeof(Namespace).Namespace;

		/// <summary>
		/// Gives "Torderel.Framework.Environment.TerminalServerInfo", a sub-category of the
		/// namespace category.
		/// </summary>
		static string traceCategoryTermSrvInfo = string.Concat(traceCategory, ".TerminalServerInfo");
		#endregion

		/// <summary>
		/// Der Datenkontext <see cref="TraceCategory">für Diagnoseausgaben</see> dieses Namensraumes
		/// </summary>
		public static string TraceCategory
		{
			get
			{
				return traceCategory;
			}
		}

		/// <summary>
		/// Der Datenkontext <see cref="TraceCategoryTermSrvInfo">für Diagnoseausgaben</see> zu Terminal-Server-Informationen
		/// </summary>
		public static string TraceCategoryTermSrvInfo
		{
			get
			{
				return traceCategoryTermSrvInfo;
			}
		}
	}
}

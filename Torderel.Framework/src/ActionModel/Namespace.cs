using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ActionModel
{
	internal static class Namespace
	{
		/// <summary>Gets the root namespace.</summary>
		public static string TraceCategory
		{
			// This yields the namespace string of this class, used as the trace category name.
			get { return typeof(Namespace).Namespace; }
		}
	}
}

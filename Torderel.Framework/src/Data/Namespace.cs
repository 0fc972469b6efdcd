using System;

namespace Torderel.Framework.Data
{
	internal static class Namespace
	{
		/// <summary>
		/// Trace output is grouped by the namespace name.
		/// </summary>
		public static String TraceCategory { get; } = typeof (Namespace).Namespace;
	}
}

using System.Collections.Generic;

namespace Torderel.Framework.Diagnostics.RealTimeTracing.Tools
{
	public static class OPCodeNameCollectionExtension
	{
		/// <summary>
		/// Copies self, then adds source. A conflict between them throws
		/// DuplicateOPCodeNameException.
		/// </summary>
		public static OPCodeNameCollection Merge(this IEnumerable<OPCodeName> self, IEnumerable<OPCodeName> source)
		{
			var result = new OPCodeNameCollection(self);
			result.AddRange(source);
			return result;
		}
	}
}

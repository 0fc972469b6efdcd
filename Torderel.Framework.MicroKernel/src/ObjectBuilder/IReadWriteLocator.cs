using System.Collections.Generic;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ObjectBuilder
{
	/// <summary>
	/// A null key halts for both Add and Remove.
	/// </summary>
	public interface IReadWriteLocator : IReadableLocator, IEnumerable<KeyValuePair<object, object>> {
		[ContractAnnotation("key:null => halt")]
		void Add([NotNull] object key, [NotNull] object value);

		/// <summary>
		/// Returns whether the key was present and removed.
		/// </summary>
		[ContractAnnotation("key:null => halt")]
		bool Remove([NotNull] object key);
	}
}

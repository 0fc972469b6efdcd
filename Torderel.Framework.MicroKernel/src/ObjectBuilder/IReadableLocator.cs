using System;
using System.Collections.Generic;
using Torderel.Framework.Diagnostics;

namespace Torderel.Framework.ObjectBuilder
{
	/// <summary>
	/// Key/value store that can chain to a parent locator for lookups.
	/// </summary>
	public interface IReadableLocator : IEnumerable<KeyValuePair<object, object>> {
		int Count { get; }

		IReadableLocator ParentLocator { get; }

		bool ReadOnly { get; }

		[Pure]
		bool Contains(object key);

		/// <summary>
		/// SearchMode decides whether the search stays local or also goes up through the parent
		/// chain.
		/// </summary>
		[Pure]
		bool Contains(object key, SearchMode options);

		[Pure, ContractAnnotation("predicate:null => halt")]
		IReadableLocator FindBy([NotNull] Predicate<KeyValuePair<object, object>> predicate);

		[Pure, ContractAnnotation("predicate:null => halt")]
		IReadableLocator FindBy(SearchMode options, [NotNull] Predicate<KeyValuePair<object, object>> predicate);

		/// <summary>
		/// The overload without a key looks up by the type TItem; the result may be null when
		/// nothing is found.
		/// </summary>
		[Pure, CanBeNull]
		TItem Get<TItem>();

		[Pure, CanBeNull]
		TItem Get<TItem>([NotNull] object key);

		[Pure, CanBeNull]
		TItem Get<TItem>([NotNull] object key, SearchMode options);

		/// <summary>
		/// Returns null when the key is not found.
		/// </summary>
		[Pure, CanBeNull]
		object Get([NotNull] object key);

		[Pure, CanBeNull]
		object Get([NotNull] object key, SearchMode options);
	}
}

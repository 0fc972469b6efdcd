using Torderel.Framework.Diagnostics.RealTimeTracing.Tools;
namespace Torderel.Framework.Diagnostics.RealTimeTracing
{
    using System.Collections.Generic;

    /// <summary>
    /// Provides a set of static methods for querying objects that implement <see cref="System.Collections.Generic.IEnumerable{T}"/>.
    /// </summary>
    public static class Enumerable
    {
        /// <summary>
        /// Creates a <see cref="ISortableKeyedList{TKey, TElement}"/> {TElement} from an {TElement}.
        /// </summary>
        /// <typeparam name="TKey">The type of the keys returned by the key selector function</typeparam>
        /// <typeparam name="TElement">The type of the values returned by the value selector function.</typeparam>
        /// <param name="self">An {TElement} to create a {TElement} from.</param>
        /// <param name="defaultOrder">The default Comparison Order</param>
        /// <returns>
        /// A {TElement} that contains values selected from the input sequence, or null if <c>self</c> is null.
        /// </returns>
        public static ISortableKeyedList<TKey, TElement> ToSortableKeyedList<TKey, TElement>(this IEnumerable<TElement> self, IComparer<TElement> defaultOrder) where TElement : class, IKeyable<TKey>
        {
            // A null source gives null rather than an empty list.
            if (self == null)
            {
                return null;
            }

            var returnResult = new SortableKeyedList<TKey, TElement>(defaultOrder);
            // The update scope makes the adds cheap appends and sorts once when the scope is
            // disposed; duplicate keys in the source are dropped, keeping the first.
            using (SupportUpdate.UpdateScope(returnResult))
            {
                foreach (var element in self)
                {
                    returnResult.Add(element);
                }
            }

            return returnResult;
        }
    }
}

namespace Torderel.VGS.DataContracts.Data
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// A list of the concrete data class (what the XmlSerializer reads and writes, and what callers
    /// enumerate) that also serves as the list of its interface. Being enumerable as both types,
    /// LINQ could not infer the element type; the query methods callers use on these lists are
    /// therefore given here for the concrete type.
    /// </summary>
    public abstract class InterfaceList<TImpl, TInterface> : List<TImpl>, IList<TInterface>
        where TImpl : class, TInterface
    {
        public IEnumerable<TImpl> Where(System.Func<TImpl, bool> predicate) => Enumerable.Where(this, predicate);

        public IEnumerable<TResult> Select<TResult>(System.Func<TImpl, TResult> selector) => Enumerable.Select(this, selector);

        public TImpl FirstOrDefault() => Enumerable.FirstOrDefault<TImpl>(this);

        public TImpl FirstOrDefault(System.Func<TImpl, bool> predicate) => Enumerable.FirstOrDefault(this, predicate);

        public TImpl First() => Enumerable.First<TImpl>(this);

        public TImpl First(System.Func<TImpl, bool> predicate) => Enumerable.First(this, predicate);

        public bool Any() => Count > 0;

        public bool Any(System.Func<TImpl, bool> predicate) => Enumerable.Any(this, predicate);

        public bool All(System.Func<TImpl, bool> predicate) => Enumerable.All(this, predicate);

        public List<TImpl> ToList() => new List<TImpl>(this);

        TInterface IList<TInterface>.this[int index]
        {
            get => this[index];
            set => this[index] = (TImpl)value;
        }

        bool ICollection<TInterface>.IsReadOnly => false;

        /// <summary>
        /// Only the concrete class can be held (and serialized); another implementation throws
        /// InvalidCastException.
        /// </summary>
        public void Add(TInterface item) => base.Add((TImpl)item);

        bool ICollection<TInterface>.Contains(TInterface item) => item is TImpl impl && Contains(impl);

        void ICollection<TInterface>.CopyTo(TInterface[] array, int arrayIndex)
        {
            foreach (var item in this)
            {
                array[arrayIndex++] = item;
            }
        }

        int IList<TInterface>.IndexOf(TInterface item) => item is TImpl impl ? IndexOf(impl) : -1;

        void IList<TInterface>.Insert(int index, TInterface item) => Insert(index, (TImpl)item);

        bool ICollection<TInterface>.Remove(TInterface item) => item is TImpl impl && Remove(impl);

        IEnumerator<TInterface> IEnumerable<TInterface>.GetEnumerator()
        {
            // Walks the list itself; Cast would hand this list back and call this method again.
            foreach (var item in (List<TImpl>)this)
            {
                yield return item;
            }
        }
    }
}

using System.Collections.Generic;

namespace Torderel.Framework.Collections
{
    /// <summary>
    /// A dictionary holding a list of values per key.
    /// </summary>
    /// <typeparam name="TKey">The type of the keys.</typeparam>
    /// <typeparam name="TValue">The type of the values in the lists.</typeparam>
    public class ListDictionary<TKey, TValue> : Dictionary<TKey, List<TValue>>
    {
        /// <summary>
        /// Adds the key with an empty list; throws when the key is already there.
        /// </summary>
        public void Add(TKey key)
        {
            Add(key, new List<TValue>());
        }

        /// <summary>
        /// Adds the value to the key's list, creating the list when the key is new.
        /// </summary>
        public void Add(TKey key, TValue value)
        {
            List<TValue> values;
            if (!TryGetValue(key, out values))
            {
                values = new List<TValue>();
                Add(key, values);
            }
            values.Add(value);
        }
    }
}

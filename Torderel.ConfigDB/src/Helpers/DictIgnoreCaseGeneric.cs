using System;
using System.Collections.Generic;

namespace Torderel.ConfigDB.Helpers
{
    /// <summary>Instances by name; names compare case-insensitively.</summary>
    internal class DictIgnoreCaseGeneric<T> : Dictionary<string, T>
    {
        public DictIgnoreCaseGeneric()
            : base(StringComparer.OrdinalIgnoreCase)
        {
        }

        /// <summary>Adds or replaces the instance of the name.</summary>
        public void AddInstance(string name, T instance)
        {
            this[name] = instance;
        }

        /// <summary>The instance of the name; KeyNotFoundException when there is none.</summary>
        public T GetInstanceByName(string name)
        {
            return this[name];
        }

        public T TryGetInstanceByName(string name)
        {
            return TryGetInstanceByName(name, default(T));
        }

        public T TryGetInstanceByName(string name, T defaultValue)
        {
            T instance;
            return name != null && TryGetValue(name, out instance) ? instance : defaultValue;
        }
    }
}

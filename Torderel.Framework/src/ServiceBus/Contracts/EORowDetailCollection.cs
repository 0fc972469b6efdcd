using System;
using System.Collections.Generic;
using System.Linq;

namespace Torderel.Framework.ServiceBus.Contracts
{
    [Serializable]
    [System.Runtime.Serialization.CollectionDataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    public sealed class EORowDetailCollection : List<EODataRowResult>
    {
        /// <summary>
        /// Rebuilt from the list on every access. A duplicate DataDescriptor throws
        /// ArgumentException, and a null one throws ArgumentNullException.
        /// </summary>
        private IDictionary<string, EODataRowResult> AsDictionary => this.ToDictionary(x => x.DataDescriptor, x => x);

        public EODataRowResult this[string key]
        {

            // Throws KeyNotFoundException when no row has this DataDescriptor.
            get => AsDictionary[key];
            set
            {
                var index = this.FindIndex(x => x.DataDescriptor == key);
                if (index >= 0)
                {
                    this[index] = value;
                }
                else
                {
                    this.Add(value);
                }
            }
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as EORowDetailCollection);
        }

        public bool Equals(EORowDetailCollection other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Rows are matched by DataDescriptor, so order does not matter. Equal counts plus a
            // match for every key on this side means both sides hold the same keys.
            if (this.Count != other.Count)
            {
                return false;
            }

            foreach (var leftKey in AsDictionary.Keys)
            {
                EODataRowResult rightvalue = null;
                if (other.AsDictionary.TryGetValue(leftKey, out rightvalue))
                {
                    if (!this[leftKey].Equals(rightvalue))
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        public override int GetHashCode()
        {
            var hash = new Hash();
            hash.XOR(this);
            return hash;
        }

    }
}

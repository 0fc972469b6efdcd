using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Contracts
{
    [Serializable]
    [CollectionDataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    public class EOEditorInfoCustomParameterCollection : Collection<EOEditorInfoCustomParameter>
    {
        /// <summary>
        /// Keys are compared case-sensitively, and null items and null keys are skipped. The loop
        /// does not stop at the first hit, so with duplicate keys the last match's value is
        /// returned. Returns false with a null value when nothing matches.
        /// </summary>
        public bool TryGetValue(string key, out string value)
        {
            value = null;
            bool found = false;

            foreach (EOEditorInfoCustomParameter item in this)
            {
                if (item != null && item.Key != null && item.Key.Equals(key))
                {
                    found = true;
                    value = item.Value;
                }
            }

            return found;
        }

        #region Equals
        public override bool Equals(object obj)
        {
            return Equals(obj as EOEditorInfoCustomParameterCollection);
        }
        
        public bool Equals(EOEditorInfoCustomParameterCollection other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            if (this.Count != other.Count)
            {
                return false;
            }

            // Copied into a List to use Find, which Collection<T> does not offer.
            var otherParameters = new List<EOEditorInfoCustomParameter>(other);

            // Parameters are matched by key, so order is ignored. With duplicate keys, each entry
            // is checked only against the first entry in other that has that key.
            foreach (EOEditorInfoCustomParameter param in this)
            {
                var foundInOther = otherParameters.Find(p => p.Key == param.Key);
                if (foundInOther == null)
                {
                    return false;
                }
                if (foundInOther.Value != param.Value)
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
        #endregion
    }
}

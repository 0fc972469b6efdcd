using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Contracts
{
    [Serializable]
    [CollectionDataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    public class EOEditorGroupCollection : Collection<string>
    {
        #region Equals
        public override bool Equals(object obj)
        {
            return this.Equals(obj as EOEditorGroupCollection);
        }

        /// <summary>
        /// Order is ignored and membership uses case-sensitive string equality.
        /// </summary>
        public bool Equals(EOEditorGroupCollection other)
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

            // Both directions are needed because equal counts alone do not cover duplicates. For
            // example, {a,a} against {a,b} passes the check that runs second but fails this one.
            foreach (string param in other)
            {
                if (!this.Contains(param))
                {
                    return false;
                }
            }

            foreach (string param in this)
            {
                if (!other.Contains(param))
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

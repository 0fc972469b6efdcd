using System;
using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Contracts
{
    [Serializable]
    [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    public sealed class EODataRowResult 
    {
        private EOCopyActions requestedTask;
        private string dataDescriptor;
        private string tag;
        private bool wasFlaggedAsDifferent;

        [DataMember]
        public EOCopyActions RequestedTask
        {
            get { return requestedTask; }
            set { requestedTask = value; }
        }

        [DataMember]
        public string DataDescriptor
        {
            get { return dataDescriptor; }
            set { dataDescriptor = value; }
        }

        [DataMember]
        public string Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        [DataMember]
        public bool WasFlaggedAsDifferent
        {
            get { return wasFlaggedAsDifferent; }
            set { wasFlaggedAsDifferent = value; }
        }

        /// <summary>
        /// Two rows are equal when DataDescriptor, RequestedTask, Tag and WasFlaggedAsDifferent all
        /// match. Null or any other type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this.Equals(obj as EODataRowResult);
        }

        public bool Equals(EODataRowResult other)
        {

            if (other == null)
            {
                return false;
            }

            Equality equality = new Equality();
            equality.Check(this.DataDescriptor, other.DataDescriptor);
            equality.Check(this.RequestedTask, other.RequestedTask);
            equality.Check(this.Tag, other.Tag);
            equality.Check(this.WasFlaggedAsDifferent, other.WasFlaggedAsDifferent);

            // Equality is returned where a bool is expected, so it converts to the combined result
            // of the four checks.
            return equality;
        }

        /// <summary>
        /// Uses the same four members as Equals. A member added to one should be added to the
        /// other.
        /// </summary>
        public override int GetHashCode()
        {
            Hash hash = new Hash();
            hash.XOR(this.DataDescriptor);
            hash.XOR(this.RequestedTask);
            hash.XOR(this.Tag);
            hash.XOR(this.WasFlaggedAsDifferent);
            return hash;
        }

    }
}

#pragma warning disable warnings

using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Torderel.Framework.ServiceBus.Contracts
{
    [Serializable]
    [XmlSerializerAssembly]
    [XmlRootAttribute("DataReconciliationResponse")]
    [DataContractAttribute(Namespace = "http://xml.torderel.de/Framework/ServiceBus/Contracts/V01")]
    public class EODataReconciliationResponse : BusinessObject
    {
        /// <summary>
        /// Both collections start empty, so a freshly created response serializes empty lists
        /// rather than null. The setters can still store null.
        /// </summary>
        private EORowDetailCollection rowDetails = new EORowDetailCollection();
        private EOCustomDataCollection customExtensionData = new EOCustomDataCollection();
        private string leftHandData;
        private string rightHandData;
        private bool dialogResultOK;

        /// <summary>
        /// IsNullable = false means null entries are left out of the XML array instead of being
        /// written as nil elements.
        /// </summary>
        [XmlArrayItem("CustomData", Namespace = "http://xml.torderel.de/Framework/ServiceBus/Contracts/V01", IsNullable = false)]
        [DataMember]
        public EOCustomDataCollection CustomExtensionData { get { return customExtensionData; } set { customExtensionData = value; } }

        [DataMember]
        public string LeftHandData { get { return leftHandData; } set { leftHandData = value; } }

        [DataMember]
        public string RightHandData { get { return rightHandData; } set { rightHandData = value; } }

        [DataMember]
        public bool DialogResultOK { get { return dialogResultOK; } set { dialogResultOK = value; } }

        [XmlArrayItem("DataRowResult", IsNullable = false)]
        [DataMember]
        public EORowDetailCollection RowDetails { get { return rowDetails; } set { rowDetails = value; } }


        /// <summary>
        /// Any argument that is not this type becomes null through the cast and so compares
        /// unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as EODataReconciliationResponse);
        }

        public bool Equals(EODataReconciliationResponse other)
        {
            if (other == null)
                return false;
            else if (ReferenceEquals(this, other))
                return true;
            else
            {
                // The members checked here must match those hashed in GetHashCode, so equal
                // objects always give equal hashes. A new property belongs in both places.
                var e = new Equality();
                e.Check(this.CustomExtensionData, other.CustomExtensionData);
                e.Check(this.DialogResultOK, other.DialogResultOK);
                e.Check(this.LeftHandData, other.LeftHandData);
                e.Check(this.RightHandData, other.RightHandData);
                // The field and the property hold the same value, because the getter returns the
                // field unchanged.
                e.Check(this.RowDetails, other.rowDetails);
                return e;
            }
        }

        public override int GetHashCode()
        {
            var h = new Hash();
            h.XOR(CustomExtensionData);
            h.XOR(DialogResultOK);
            h.XOR(LeftHandData);
            h.XOR(RightHandData);
            h.XOR(RowDetails);
            return h;
        }
    }
}

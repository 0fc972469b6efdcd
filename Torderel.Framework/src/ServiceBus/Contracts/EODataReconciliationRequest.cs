namespace Torderel.Framework.ServiceBus.Contracts
{
    using System;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;

    /// <summary>
    /// Request sent over the bus to open the reconciliation dialog. The two data sets travel as
    /// plain strings, and the dialog layout travels in DialogSettings.
    /// </summary>
    [Serializable]
    [XmlSerializerAssemblyAttribute()]
    [DataContractAttribute(Namespace="http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    [DsbKnownType()]
    [XmlRootAttribute(ElementName="DataReconciliationRequest")]
    public class EODataReconciliationRequest : BusinessObject
    {
        private string contractIdentifier;
        private string dataEnvironment;
        /// <summary>
        /// Created up front so a new request already has settings to fill. The setter still accepts
        /// null.
        /// </summary>
        private EODataReconciliationDialogSettings dialogSettings = new EODataReconciliationDialogSettings();
        private string leftHandData;
        private string rightHandData;

        [DataMember]
        public string ContractIdentifier
        {
            get { return this.contractIdentifier; }
            set { this.contractIdentifier = value; }
        }

        [DataMember]
        public string DataEnvironment
        {
            get { return this.dataEnvironment; }
            set { this.dataEnvironment = value; }
        }

        [DataMember]
        public EODataReconciliationDialogSettings DialogSettings
        {
            get { return this.dialogSettings; }
            set { this.dialogSettings = value; }
        }

        [DataMember]
        public string LeftHandData
        {
            get { return this.leftHandData; }
            set { this.leftHandData = value; }
        }

        [DataMember]
        public string RightHandData
        {
            get { return this.rightHandData; }
            set { this.rightHandData = value; }
        }



        public override bool Equals(object obj)
        {
            return this.Equals(obj as EODataReconciliationRequest);
        }

        /// <summary>
        /// Id comes from BusinessObject and is compared along with the five members declared here.
        /// </summary>
        public bool Equals(EODataReconciliationRequest other)
        {
            if (other == null) return false;
            Equality eq = new Equality();
            eq.Check(this.ContractIdentifier, other.ContractIdentifier);
            eq.Check(this.DataEnvironment, other.DataEnvironment);
            eq.Check(this.DialogSettings, other.DialogSettings);
            eq.Check(this.Id, other.Id);
            eq.Check(this.LeftHandData, other.LeftHandData);
            eq.Check(this.RightHandData, other.RightHandData);
            // The return relies on Equality converting to bool.
            return eq;
        }

        /// <summary>
        /// Must hash the same members that Equals compares, or equal requests could land in
        /// different hash buckets.
        /// </summary>
        public override int GetHashCode()
        {
            Hash h = new Hash();
            h.XOR(this.ContractIdentifier);
            h.XOR(this.DataEnvironment);
            h.XOR(this.DialogSettings);
            h.XOR(this.Id);
            h.XOR(this.LeftHandData);
            h.XOR(this.RightHandData);
            return h;
        }

    }
}

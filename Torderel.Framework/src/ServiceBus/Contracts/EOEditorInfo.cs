using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Torderel.Framework.ServiceBus.Contracts
{
    [Serializable]
    [DataContract(Namespace = "http://xml.vendor.example/Framework/ServiceBus/Contracts/V01")]
    [XmlSerializerAssembly]
    [XmlRoot(ElementName = "EditorInfo")]
    public sealed class EOEditorInfo : BusinessObject
    {
        private EOEditorInfoCustomParameterCollection customParameters = new EOEditorInfoCustomParameterCollection();

        private EOEditorGroupCollection editorGroups = new EOEditorGroupCollection();

        #region Properties

        [DataMember]
        public string BusinessObjectType { get; set; }

        [DataMember]
        public string DataEnvironmentIdentifier { get; set; }

        [DataMember]
        public Guid ObjectId { get; set; }

        [XmlArrayItem("EditorInfoCustomParameter", IsNullable = false)]
        [DataMember]
        public EOEditorInfoCustomParameterCollection CustomParameters
        {
            // The field can be null after the setter is given null, or after deserialization,
            // which skips field initializers. Returning a fresh empty collection means callers
            // never see null.
            get
            {
                if (this.customParameters == null)
                {
                    this.customParameters = new EOEditorInfoCustomParameterCollection();
                }

                return this.customParameters;
            }

            set
            {
                this.customParameters = value;
            }
        }

        [XmlArrayItem("EditorGroup", IsNullable = false)]
        [DataMember]
        public EOEditorGroupCollection EditorGroups
        {
            // Same null-to-empty rule as CustomParameters.
            get
            {
                if (this.editorGroups == null)
                {
                    this.editorGroups = new EOEditorGroupCollection();
                }

                return this.editorGroups;
            }

            set
            {
                this.editorGroups = value;
            }
        }

        [DataMember]
        public string ActionCode { get; set; }
        #endregion

        #region Equals
        public override bool Equals(object obj)
        {
            return this.Equals(obj as EOEditorInfo);
        }

        public bool Equals(EOEditorInfo other)
        {
            if (other == null)
            {
                return false;
            }

            // Compares collections through their getters, so a null collection counts as equal to
            // an empty one. Id comes from BusinessObject.
            Equality equality = new Equality();
            equality.Check(this.ActionCode, other.ActionCode);
            equality.Check(this.BusinessObjectType, other.BusinessObjectType);
            equality.Check(this.DataEnvironmentIdentifier, other.DataEnvironmentIdentifier);
            equality.Check(this.Id, other.Id);
            equality.Check(this.ObjectId, other.ObjectId);
            equality.Check(this.CustomParameters, other.CustomParameters);
            equality.Check(this.EditorGroups, other.EditorGroups);

            return equality;
        }

        /// <summary>
        /// Only the scalar members, a subset of what Equals checks, feed the hash. Changing Id,
        /// CustomParameters or EditorGroups does not change it.
        /// </summary>
        public override int GetHashCode()
        {
            Hash hash = new Hash();
            hash.XOR(this.ActionCode);
            hash.XOR(this.BusinessObjectType);
            hash.XOR(this.DataEnvironmentIdentifier);
            hash.XOR(this.ObjectId);
            return hash;
        }

        #endregion
    }
}

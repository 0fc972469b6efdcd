namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2 {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.BeziehungTypEheae" +
        "hnlicherLebenspartner")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.BeziehungTypEheaehnlicherLebenspartner" +
        "")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class BeziehungTypEheaehnlicherLebenspartner : Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged
    {
        
        private System.Guid idField;
        
        private System.Guid partnerIDField;
        
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        public BeziehungTypEheaehnlicherLebenspartner() {
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return (this.ID != System.Guid.Empty);
            }
            set {
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.DataType, ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2358, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        public System.Guid ID {
            get {
                return this.idField;
            }
            set {
                if ((value != this.ID)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.idField = value;
                    this.NotifyPropertyChanged("ID");
                }
                this.IDSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsEheaehnlicherLebenspartnerDefined {
            get {
                return (this.ID != System.Guid.Empty);
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PartnerIDSpecified {
            get {
                return (this.PartnerID != System.Guid.Empty);
            }
            set {
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.DataType, ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2358, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        public System.Guid PartnerID {
            get {
                return this.partnerIDField;
            }
            set {
                if ((value != this.PartnerID)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.partnerIDField = value;
                    this.NotifyPropertyChanged("PartnerID");
                }
                this.PartnerIDSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsPersonDefined {
            get {
                return (this.PartnerID != System.Guid.Empty);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public PersonTyp GetPersonByID() {
            if ((this.ID == System.Guid.Empty)) {
                return null;
            }
            if ((this.Parent == null)) {
                return null;
            }
            return ((PersonTypCollection)(this.Parent.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.PersonTyp"))).GetByID(this.ID);
        }
        
        public PersonTyp GetPersonByPartnerID() {
            if ((this.PartnerID == System.Guid.Empty)) {
                return null;
            }
            if ((this.Parent == null)) {
                return null;
            }
            return ((PersonTypCollection)(this.Parent.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.PersonTyp"))).GetByID(this.PartnerID);
        }
        
        public virtual System.Collections.IList GetCollection(string key) {
            return Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetCollection(this, collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.SetAction(typ, undo, this);
        }
    }
}

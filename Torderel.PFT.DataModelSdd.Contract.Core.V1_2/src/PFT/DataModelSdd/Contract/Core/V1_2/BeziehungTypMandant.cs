namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.example/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.BeziehungTypMandant")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.BeziehungTypMandant")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class BeziehungTypMandant 
    : 
        Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, 
        System.ComponentModel.INotifyPropertyChanged {
        private object itemField;
        
        private System.Guid idField;
        
        private System.DateTime aenderungsTimestampField;

        private bool aenderungsTimestampFieldSpecified;

        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;

        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        [System.Xml.Serialization.XmlElementAttribute("Individuell", typeof(BeziehungTypMandantIndividuell))]
        [System.Xml.Serialization.XmlElementAttribute("KontoinhaberfuerRechnungsschreibung", typeof(BeziehungTypMandantKontoinhaberfuerRechnungsschreibung))]
        [System.Xml.Serialization.XmlElementAttribute("Korrespondenzempfaenger", typeof(BeziehungTypMandantKorrespondenzempfaenger))]
        [System.Xml.Serialization.XmlElementAttribute("NatuerlichePerson", typeof(BeziehungTypMandantNatuerlichePerson))]
        [System.Xml.Serialization.XmlElementAttribute("Rechnungsempfaenger", typeof(BeziehungTypMandantRechnungsempfaenger))]
        [System.Xml.Serialization.XmlElementAttribute("Unternehmen", typeof(BeziehungTypMandantUnternehmen))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                if ((value != this.Item)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.itemField = value;
                    if (((value != null) && (typeof(BeziehungTypMandantIndividuell) == value.GetType()))) {
                        ((BeziehungTypMandantIndividuell)(value)).Parent = this;
                    }
                    if (((value != null) && (typeof(BeziehungTypMandantKontoinhaberfuerRechnungsschreibung) == value.GetType()))) {
                        ((BeziehungTypMandantKontoinhaberfuerRechnungsschreibung)(value)).Parent = this;
                    }
                    if (((value != null) && (typeof(BeziehungTypMandantKorrespondenzempfaenger) == value.GetType()))) {
                        ((BeziehungTypMandantKorrespondenzempfaenger)(value)).Parent = this;
                    }
                    if (((value != null) && (typeof(BeziehungTypMandantNatuerlichePerson) == value.GetType()))) {
                        ((BeziehungTypMandantNatuerlichePerson)(value)).Parent = this;
                    }
                    if (((value != null) && (typeof(BeziehungTypMandantRechnungsempfaenger) == value.GetType()))) {
                        ((BeziehungTypMandantRechnungsempfaenger)(value)).Parent = this;
                    }
                    if (((value != null) && (typeof(BeziehungTypMandantUnternehmen) == value.GetType()))) {
                        ((BeziehungTypMandantUnternehmen)(value)).Parent = this;
                    }
                    this.NotifyPropertyChanged("Item");
                }
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return (this.ID != new System.Guid());
            }
            set {
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Internal, ShortHandExpression="GUID", Description="Datenelement 2358", DeId="2358")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2358, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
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
        public bool IsMandantDefined {
            get {
                return (this.ID != new System.Guid());
            }
        }

        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Public, ShortHandExpression="TIME_S", Description="Datenelement 692", DeId="692")]
        [Torderel.Framework.Dataelements.DataelementAttribute(692, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime AenderungsTimestamp {
            get {
                return this.aenderungsTimestampField;
            }
            set {
                if ((value != this.AenderungsTimestamp)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.aenderungsTimestampField = value;
                    this.NotifyPropertyChanged("AenderungsTimestamp");
                }
                this.AenderungsTimestampSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AenderungsTimestampSpecified {
            get {
                return this.aenderungsTimestampFieldSpecified;
            }
            set {
                this.aenderungsTimestampFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public BeziehungTypMandantIndividuell Individuell {
            get {
                if (((this.Item != null) 
                            && (typeof(BeziehungTypMandantIndividuell) == this.Item.GetType()))) {
                    return ((BeziehungTypMandantIndividuell)(this.Item));
                }
                return null;
            }
            set {
                this.Item = value;
                if ((value != null)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public BeziehungTypMandantKontoinhaberfuerRechnungsschreibung KontoinhaberfuerRechnungsschreibung {
            get {
                if (((this.Item != null) 
                            && (typeof(BeziehungTypMandantKontoinhaberfuerRechnungsschreibung) == this.Item.GetType()))) {
                    return ((BeziehungTypMandantKontoinhaberfuerRechnungsschreibung)(this.Item));
                }
                return null;
            }
            set {
                this.Item = value;
                if ((value != null)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public BeziehungTypMandantKorrespondenzempfaenger Korrespondenzempfaenger {
            get {
                if (((this.Item != null) 
                            && (typeof(BeziehungTypMandantKorrespondenzempfaenger) == this.Item.GetType()))) {
                    return ((BeziehungTypMandantKorrespondenzempfaenger)(this.Item));
                }
                return null;
            }
            set {
                this.Item = value;
                if ((value != null)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public BeziehungTypMandantNatuerlichePerson NatuerlichePerson {
            get {
                if (((this.Item != null) 
                            && (typeof(BeziehungTypMandantNatuerlichePerson) == this.Item.GetType()))) {
                    return ((BeziehungTypMandantNatuerlichePerson)(this.Item));
                }
                return null;
            }
            set {
                this.Item = value;
                if ((value != null)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public BeziehungTypMandantRechnungsempfaenger Rechnungsempfaenger {
            get {
                if (((this.Item != null) 
                            && (typeof(BeziehungTypMandantRechnungsempfaenger) == this.Item.GetType()))) {
                    return ((BeziehungTypMandantRechnungsempfaenger)(this.Item));
                }
                return null;
            }
            set {
                this.Item = value;
                if ((value != null)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public BeziehungTypMandantUnternehmen Unternehmen {
            get {
                if (((this.Item != null) 
                            && (typeof(BeziehungTypMandantUnternehmen) == this.Item.GetType()))) {
                    return ((BeziehungTypMandantUnternehmen)(this.Item));
                }
                return null;
            }
            set {
                this.Item = value;
                if ((value != null)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return _parent;
            }
            set {
                _parent = value;
            }
        }

        public MandantTyp GetMandantByID() {
        
            if ((this.ID == new System.Guid())) {
                return null;
            }
            if ((this.Parent == null)) {
                return null;
            }
            return ((MandantTypCollection)(this.Parent.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.MandantTyp"))).GetByID(this.ID);
        }

        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }

        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) != true)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
    
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }

        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
    }
}

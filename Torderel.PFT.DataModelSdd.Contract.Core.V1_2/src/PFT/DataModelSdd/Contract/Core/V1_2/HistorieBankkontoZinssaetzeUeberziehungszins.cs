namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2 {
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieBankkontoZinssaetzeUeberziehu" +
        "ngszins")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(global::Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [global::Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.HistorieBankkontoZinssaetzeUeberziehungszins")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class HistorieBankkontoZinssaetzeUeberziehungszins : global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, global::System.ComponentModel.INotifyPropertyChanged, global::System.ICloneable, global::System.ComponentModel.IEditableObject, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {
        
        private System.Nullable<System.DateTime> gueltigVonField;
        
        private System.Nullable<System.DateTime> gueltigBisField;
        
        private System.Nullable<decimal> wertField;
        
        private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        private HistorieBankkontoZinssaetzeUeberziehungszins _clone;
        
        private global::System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new global::System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> GueltigVon {
            get {
                return this.gueltigVonField;
            }
            set {
                if ((this.GueltigVon.HasValue != value.HasValue)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.gueltigVonField = value;
                    this.NotifyPropertyChanged("GueltigVon");
                }
                else {
                    if ((value.HasValue && (this.GueltigVon.Value != value.Value))) {
                        this.ManageObjectState(AktionArt.Aendern, false);
                        this.gueltigVonField = value;
                        this.NotifyPropertyChanged("GueltigVon");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> GueltigBis {
            get {
                return this.gueltigBisField;
            }
            set {
                if ((this.GueltigBis.HasValue != value.HasValue)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.gueltigBisField = value;
                    this.NotifyPropertyChanged("GueltigBis");
                }
                else {
                    if ((value.HasValue && (this.GueltigBis.Value != value.Value))) {
                        this.ManageObjectState(AktionArt.Aendern, false);
                        this.gueltigBisField = value;
                        this.NotifyPropertyChanged("GueltigBis");
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Wert {
            get {
                return this.wertField;
            }
            set {
                if ((this.Wert.HasValue != value.HasValue)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.wertField = value;
                    this.NotifyPropertyChanged("Wert");
                }
                else {
                    if ((value.HasValue && (this.Wert.Value != value.Value))) {
                        this.ManageObjectState(AktionArt.Aendern, false);
                        this.wertField = value;
                        this.NotifyPropertyChanged("Wert");
                    }
                }
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public virtual global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual global::System.Collections.IList GetCollection(string key) {
            return global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, global::System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        
        public virtual object Clone() {
            return global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.Clone(this);
        }
        
        public virtual void BeginEdit() {
            if ((this._clone == null)) {
                this._clone = ((HistorieBankkontoZinssaetzeUeberziehungszins)(this.Clone()));
            }
        }
        
        public virtual void EndEdit() {
            this._clone = null;
        }
        
        public virtual void CancelEdit() {
            global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.Copy(this._clone, this);
            this._clone = null;
            this.ManageObjectState(AktionArt.Aendern, true);
        }
        
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.SetAction(typ, undo, this);
        }
        
        public virtual void Delete() {
            global::System.Collections.IList list = this.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieBankkontoZinssaetzeUeberziehungszins");
            if ((list != null)) {
                list.Remove(this);
            }
        }
    }
}

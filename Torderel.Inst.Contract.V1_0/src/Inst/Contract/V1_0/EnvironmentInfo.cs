namespace Torderel.Inst.Contract.V1_0 {
    using System;
    using System.CodeDom.Compiler;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    using Torderel.Framework.Dataelements;
    using Torderel.Framework.Validation;
    using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
    
    
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.EnvironmentInfo")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.EnvironmentInfo")]
    public class EnvironmentInfo : System.ComponentModel.INotifyPropertyChanged, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ICloneable, System.ComponentModel.IEditableObject, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {
        
        private string workstationField;
        
        private string programmField;
        
        private string programmversionField;
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        private EnvironmentInfo _clone;
        
        private AktionTyp _action;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Workstation {
            get {
                return this.workstationField;
            }
            set {
                if ((value != this.Workstation)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.workstationField = value;
                    this.NotifyPropertyChanged("Workstation");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Programm {
            get {
                return this.programmField;
            }
            set {
                if ((value != this.Programm)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.programmField = value;
                    this.NotifyPropertyChanged("Programm");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Programmversion {
            get {
                return this.programmversionField;
            }
            set {
                if ((value != this.Programmversion)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.programmversionField = value;
                    this.NotifyPropertyChanged("Programmversion");
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.BrowsableAttribute(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        
        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual object Clone() {
            if ((this._clone == null)) {
                return SddHelper.Clone(this);
            }
            else {
                return this._clone;
            }
        }
        
        public virtual void BeginEdit() {
            if ((this._clone == null)) {
                this._clone = ((EnvironmentInfo)(this.Clone()));
                this._action = SddHelper.GetAction(this);
                if ((this._action != null)) {
                    this._action = ((AktionTyp)(this._action.Clone()));
                }
            }
        }
        
        public virtual void EndEdit() {
            this._clone = null;
            this._action = null;
        }
        
        public virtual void CancelEdit() {
            if (this._clone == null) {
                return;
            }
            SddHelper.Copy(this._clone, this);
            this._clone = null;
            this.ManageObjectState(AktionArt.Aendern, true);
            if ((this._action != null)) {
                if ((this._action.Typ == AktionArt.Aendern)) {
                    ((AktionTypCollection)(this.GetCollection(typeof(AktionTyp).ToString()))).Add(this._action);
                }
                this._action = null;
            }
        }
        
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
        
        public virtual void Delete() {
            System.Collections.IList col = this.GetCollection("Torderel.Inst.Contract.V1_0.EnvironmentInfo");
            if ((col != null)) {
                col.Remove(this);
            }
        }
    }
}

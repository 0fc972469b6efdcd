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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.AnnehmendeStelle")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.AnnehmendeStelle")]
    public class AnnehmendeStelle : Institution, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, System.ComponentModel.IEditableObject, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {
        
        private string titelField;
        
        private string bezeichnung1Field;
        
        private string bezeichnung2Field;
        
        private string bezeichnung3Field;
        
        private string bezeichnung4Field;
        
        private AnsDetail detailsField;
        
        private ulong nummerField;
        
        private string landField;
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        private AnnehmendeStelle _clone;
        
        private AktionTyp _action;
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.DataMember, ShortHandExpression="INSTTIT", DeId="1401", Description="Datenelement 1401")]
        [Torderel.Framework.Dataelements.Dataelement(1401, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Titel {
            get {
                return this.titelField;
            }
            set {
                if ((value != this.Titel)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.titelField = value;
                    this.NotifyPropertyChanged("Titel");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.DataMember, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
        [Torderel.Framework.Dataelements.Dataelement(459, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Bezeichnung1 {
            get {
                return this.bezeichnung1Field;
            }
            set {
                if ((value != this.Bezeichnung1)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung1Field = value;
                    this.NotifyPropertyChanged("Bezeichnung1");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.DataMember, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
        [Torderel.Framework.Dataelements.Dataelement(459, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Bezeichnung2 {
            get {
                return this.bezeichnung2Field;
            }
            set {
                if ((value != this.Bezeichnung2)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung2Field = value;
                    this.NotifyPropertyChanged("Bezeichnung2");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.DataMember, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
        [Torderel.Framework.Dataelements.Dataelement(459, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Bezeichnung3 {
            get {
                return this.bezeichnung3Field;
            }
            set {
                if ((value != this.Bezeichnung3)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung3Field = value;
                    this.NotifyPropertyChanged("Bezeichnung3");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.DataMember, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
        [Torderel.Framework.Dataelements.Dataelement(459, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Bezeichnung4 {
            get {
                return this.bezeichnung4Field;
            }
            set {
                if ((value != this.Bezeichnung4)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung4Field = value;
                    this.NotifyPropertyChanged("Bezeichnung4");
                }
            }
        }
        
        public AnsDetail Details {
            get {
                return this.detailsField;
            }
            set {
                this.detailsField = value;
                if ((value != null)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Attribute, ShortHandExpression="ID10", DeId="1826", Description="Datenelement 1826")]
        [Torderel.Framework.Dataelements.Dataelement(1826, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
        public ulong Nummer {
            get {
                return this.nummerField;
            }
            set {
                if ((value != this.Nummer)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.nummerField = value;
                    this.NotifyPropertyChanged("Nummer");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Attribute, ShortHandExpression="NATISO", DeId="2119", Description="Datenelement 2119")]
        [Torderel.Framework.Dataelements.Dataelement(2119, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Land {
            get {
                return this.landField;
            }
            set {
                if ((value != this.Land)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.landField = value;
                    this.NotifyPropertyChanged("Land");
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.BrowsableAttribute(false)]
        public override Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return base.Parent;
            }
            set {
                base.Parent = value;
            }
        }
        
        public override void NotifyPropertyChanged(string info) {
            base.NotifyPropertyChanged(info);
        }
        
        public override System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public override void AddCollection(string key, System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public override object Clone() {
            if ((this._clone == null)) {
                return SddHelper.Clone(this);
            }
            else {
                return this._clone;
            }
        }
        
        public override void BeginEdit() {
            if ((this._clone == null)) {
                this._clone = ((AnnehmendeStelle)(this.Clone()));
                this._action = SddHelper.GetAction(this);
                if ((this._action != null)) {
                    this._action = ((AktionTyp)(this._action.Clone()));
                }
            }
        }
        
        public override void EndEdit() {
            this._clone = null;
            this._action = null;
        }
        
        public override void CancelEdit() {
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
        
        public override void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
        
        public override void Delete() {
            System.Collections.IList col = this.GetCollection("Torderel.Inst.Contract.V1_0.AnnehmendeStelle");
            if ((col != null)) {
                col.Remove(this);
            }
        }
    }
}

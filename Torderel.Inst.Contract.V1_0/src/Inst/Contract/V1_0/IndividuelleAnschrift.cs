using System;
using System.Xml.Serialization;
using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
using System.ComponentModel;
using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
using Torderel.Sdd.Data.ClientInterfaces;
using Torderel.Framework.MicroKernel;
using System.Collections;
using System.Collections.Generic;
using Torderel.Framework.Dataelements;
using Torderel.Sdd.BusinessCore.Interfaces;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.Validation;

namespace Torderel.Inst.Contract.V1_0 {
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.IndividuelleAnschrift")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
	[System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    [ValidationKey("Torderel.Inst.Contract.IndividuelleAnschrift")]
    public class IndividuelleAnschrift : Institution, System.ComponentModel.INotifyPropertyChanged, ICloneable, IEditableObject, IDeleteableObject {
        private string titelField;
        
        private string bezeichnung1Field;
        
        private string bezeichnung2Field;
        
        private string bezeichnung3Field;
        
        private string bezeichnung4Field;
        
        private InaDetail detailsField;
        
        private ulong nummerField;
        
        private string landField;

        private IndividuelleAnschrift _clone;
        private AktionTyp _action;

        [SddFieldInfo(Style=SddFieldStyleEnum.Simple, ShortHandExpression="INSTTIT", DeId="1401", Description="Datenelement 1401")]
		[Dataelement(1401, "Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Titel {
            get {
                return this.titelField;
            }
            set {
				if (value != this.Titel){
					ManageObjectState(AktionArt.Aendern);
					this.titelField = value;
					this.NotifyPropertyChanged("Titel");
				}
            }
        }
        
        [SddFieldInfo(Style=SddFieldStyleEnum.Simple, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
		[Dataelement(459, "Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Bezeichnung1 {
            get {
                return this.bezeichnung1Field;
            }
            set {
				if (value != this.Bezeichnung1){
					ManageObjectState(AktionArt.Aendern);
					this.bezeichnung1Field = value;
					this.NotifyPropertyChanged("Bezeichnung1");
				}
            }
        }
        
        [SddFieldInfo(Style=SddFieldStyleEnum.Simple, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
		[Dataelement(459, "Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Bezeichnung2 {
            get {
                return this.bezeichnung2Field;
            }
            set {
				if (value != this.Bezeichnung2){
					ManageObjectState(AktionArt.Aendern);
					this.bezeichnung2Field = value;
					this.NotifyPropertyChanged("Bezeichnung2");
				}
            }
        }
        
        [SddFieldInfo(Style=SddFieldStyleEnum.Simple, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
		[Dataelement(459, "Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Bezeichnung3 {
            get {
                return this.bezeichnung3Field;
            }
            set {
				if (value != this.Bezeichnung3){
					ManageObjectState(AktionArt.Aendern);
					this.bezeichnung3Field = value;
					this.NotifyPropertyChanged("Bezeichnung3");
				}
            }
        }
        
        [SddFieldInfo(Style=SddFieldStyleEnum.Simple, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
		[Dataelement(459, "Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Bezeichnung4 {
            get {
                return this.bezeichnung4Field;
            }
            set {
				if (value != this.Bezeichnung4){
					ManageObjectState(AktionArt.Aendern);
					this.bezeichnung4Field = value;
					this.NotifyPropertyChanged("Bezeichnung4");
				}
            }
        }
        
        public InaDetail Details {
            get {
                return this.detailsField;
            }
            set {
                this.detailsField = value;
                if(value!=null){
					ManageObjectState(AktionArt.Aendern);
					value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfo(Style=SddFieldStyleEnum.Container, ShortHandExpression="INA_NR_INT", DeId="2699", Description="Datenelement 2699")]
		[Dataelement(2699, "Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
        public ulong Nummer {
            get {
                return this.nummerField;
            }
            set {
				if (value != this.Nummer){
					ManageObjectState(AktionArt.Aendern);
					this.nummerField = value;
					this.NotifyPropertyChanged("Nummer");
				}
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfo(Style=SddFieldStyleEnum.Container, ShortHandExpression="NATISO", DeId="2119", Description="Datenelement 2119")]
		[Dataelement(2119, "Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Land {
            get {
                return this.landField;
            }
            set {
				if (value != this.Land){
					ManageObjectState(AktionArt.Aendern);
					this.landField = value;
					this.NotifyPropertyChanged("Land");
				}
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [Browsable(false)]
        public override Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return base.Parent;
            }
            set {
                base.Parent = value;
            }
        }


        private System.Collections.Generic.Dictionary<string, IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, IList>();
        
        public override void NotifyPropertyChanged(string info) {
            base.NotifyPropertyChanged(info);
        }
        
        public override IList GetCollection(string key) {
			return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public override void AddCollection(string key, IList collection) {
            if(!this.collectionDictionary.ContainsKey(key)){
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public override object Clone() {
			if (_clone == null)
				return SddHelper.Clone(this);
			return _clone;
        }
        
        public override void BeginEdit() {
            if (_clone == null) {
                _clone = (IndividuelleAnschrift)this.Clone();
                _action = SddHelper.GetAction(this);
                if (_action != null)
                    _action = (AktionTyp)_action.Clone();
            }
        }
        
        public override void EndEdit() {
            _clone = null;
            _action = null;
        }
        
        public override void CancelEdit() {
            if (_clone == null) {
                return;
            }
            SddHelper.Copy(_clone, this);
            _clone = null;
            ManageObjectState(AktionArt.Aendern, true);
            if (_action != null) {
                if (_action.Typ == AktionArt.Aendern)
                    ((AktionTypCollection)GetCollection(typeof(AktionTyp).ToString())).Add(_action);
                _action = null;
            }
        }

        public override void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }

        public override void Delete(){
			IList list = this.GetCollection("Torderel.Inst.Contract.V1_0.IndividuelleAnschrift");
			if (null != list)
				list.Remove(this);
        }
    }
}

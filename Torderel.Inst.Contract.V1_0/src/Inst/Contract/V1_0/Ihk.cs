namespace Torderel.Inst.Contract.V1_0 {
    using System;
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.Ihk")]
    [DesignerCategoryAttribute("code")]
    [TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.Inst.Contract.V1_0.Ihk", Namespace="http://xml.torderel.de/inst/v01")]
    public class Ihk : Institution, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, System.ComponentModel.IEditableObject, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {
        
        private string titelField;
        
        private string bezeichnung1Field;
        
        private string bezeichnung2Field;
        
        private string bezeichnung3Field;
        
        private string bezeichnung4Field;
        
        private IhkDetail detailsField;
        
        private ulong nummerField;
        
        private string landField;
        
        private Dictionary<string, System.Collections.IList> collectionDictionary = new Dictionary<string, System.Collections.IList>();

        private Ihk _clone;

        private AktionTyp _action;

        [Torderel.Framework.Dataelements.DataelementAttribute(1401, "Torderel.Inst.Contract.V1_0")]
        [TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Personal, ShortHandExpression="INSTTIT", DeId="1401", Description="Datenelement 1401")]
        public string Titel {
            get {
                return this.titelField;
            }
            set {
                if ((value != this.Titel))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.titelField = value;
                    this.NotifyPropertyChanged("Titel");
                }
            }
        }
        
        [Torderel.Framework.Dataelements.DataelementAttribute(459, "Torderel.Inst.Contract.V1_0")]
        [TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Personal, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
        public string Bezeichnung1 {
            get {
                return this.bezeichnung1Field;
            }
            set {
                if ((value != this.Bezeichnung1))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung1Field = value;
                    this.NotifyPropertyChanged("Bezeichnung1");
                }
            }
        }
        
        [Torderel.Framework.Dataelements.DataelementAttribute(459, "Torderel.Inst.Contract.V1_0")]
        [TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Personal, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
        public string Bezeichnung2 {
            get {
                return this.bezeichnung2Field;
            }
            set {
                if ((value != this.Bezeichnung2))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung2Field = value;
                    this.NotifyPropertyChanged("Bezeichnung2");
                }
            }
        }

        [Torderel.Framework.Dataelements.DataelementAttribute(459, "Torderel.Inst.Contract.V1_0")]
        [TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Personal, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
        public string Bezeichnung3 {
            get {
                return this.bezeichnung3Field;
            }
            set {
                if ((value != this.Bezeichnung3))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung3Field = value;
                    this.NotifyPropertyChanged("Bezeichnung3");
                }
            }
        }
        
        [Torderel.Framework.Dataelements.DataelementAttribute(459, "Torderel.Inst.Contract.V1_0")]
        [TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Personal, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
        public string Bezeichnung4 {
            get {
                return this.bezeichnung4Field;
            }
            set {
                if ((value != this.Bezeichnung4))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung4Field = value;
                    this.NotifyPropertyChanged("Bezeichnung4");
                }
            }
        }
        
        public IhkDetail Details {
            get {
                return this.detailsField;
            }
            set {
                this.detailsField = value;
                if ((value != null))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [Torderel.Framework.Dataelements.DataelementAttribute(2697, "Torderel.Inst.Contract.V1_0")]
        [TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        [XmlAttributeAttribute()]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Numeric, ShortHandExpression="IHK_NR_INT", DeId="2697", Description="Datenelement 2697")]
        public ulong Nummer {
            get {
                return this.nummerField;
            }
            set {
                if ((value != this.Nummer))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.nummerField = value;
                    this.NotifyPropertyChanged("Nummer");
                }
            }
        }
        
        [Torderel.Framework.Dataelements.DataelementAttribute(2119, "Torderel.Inst.Contract.V1_0")]
        [TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        [XmlAttributeAttribute()]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Numeric, ShortHandExpression="NATISO", DeId="2119", Description="Datenelement 2119")]
        public string Land {
            get {
                return this.landField;
            }
            set {
                if ((value != this.Land))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.landField = value;
                    this.NotifyPropertyChanged("Land");
                }
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public override IDataObject Parent {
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
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }
        
        public override void AddCollection(string key, System.Collections.IList collection) {
            if (!collectionDictionary.ContainsKey(key))
            {
                collectionDictionary.Add(key, collection);
            }
        }
        
        public override object Clone() {
            if ((_clone == null))
            {
                return SddHelper.Clone(this);
            }
            return _clone;
        }
        
        public override void BeginEdit() {
            if ((_clone == null)) {
                _clone = ((Ihk)(this.Clone()));
                _action = SddHelper.GetAction(this);
                if ((_action != null))
                {
                    _action = ((AktionTyp)(_action.Clone()));
                }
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
            Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.Copy(_clone, this);
            _clone = null;
            this.ManageObjectState(AktionArt.Aendern, true);
            if ((_action != null))
            {
                if ((_action.Typ == AktionArt.Aendern))
                {
                    ((AktionTypCollection)(this.GetCollection(typeof(AktionTyp).ToString()))).Add(_action);
                }
                _action = null;
            }
        }
        
        public override void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
        
        public override void Delete() {
            System.Collections.IList collection = this.GetCollection("Torderel.Inst.Contract.V1_0.Ihk");
            if ((collection != null))
            {
                collection.Remove(this);
            }
        }
    }
}

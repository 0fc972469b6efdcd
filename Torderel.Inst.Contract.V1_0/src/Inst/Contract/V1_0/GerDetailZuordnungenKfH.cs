namespace Torderel.Inst.Contract.V1_0
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using Torderel.Framework.Dataelements;
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    
    
    [GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.GerDetailZuordnungenKfH")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.GerDetailZuordnungenKfH")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class GerDetailZuordnungenKfH : INotifyPropertyChanged, IDataObject
    {
        
        private ulong nummerField;
        
        private bool nummerFieldSpecified;
        
        private string landField;
        
        private string instIDField;
        
        private string titelField;
        
        private string bezeichnung1Field;
        
        private string bezeichnung2Field;
        
        private string bezeichnung3Field;
        
        private string bezeichnung4Field;
        
        private IDataObject _parent;
        
        [DataelementAttribute(1826, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Dataelement, ShortHandExpression="ID10", DeId="1826", Description="Datenelement 1826")]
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
                this.NummerSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NummerSpecified {
            get {
                return this.nummerFieldSpecified;
            }
            set {
                this.nummerFieldSpecified = value;
            }
        }
        
        [DataelementAttribute(2119, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Dataelement, ShortHandExpression="NATISO", DeId="2119", Description="Datenelement 2119")]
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
        
        [DataelementAttribute(2082, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Dataelement, ShortHandExpression="INSTNR", DeId="2082", Description="Datenelement 2082")]
        public string InstID {
            get {
                return this.instIDField;
            }
            set {
                if ((value != this.InstID)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.instIDField = value;
                    this.NotifyPropertyChanged("InstID");
                }
            }
        }
        
        [DataelementAttribute(1401, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Dataelement, ShortHandExpression="INSTTIT", DeId="1401", Description="Datenelement 1401")]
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
        
        [DataelementAttribute(459, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Dataelement, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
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
        
        [DataelementAttribute(459, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Dataelement, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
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
        
        [DataelementAttribute(459, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Dataelement, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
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
        
        [DataelementAttribute(459, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Dataelement, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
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

        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public virtual IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }

        [field:NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;
        
        public virtual void NotifyPropertyChanged(String info)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        public virtual IList GetCollection(string key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }

        public virtual void AddCollection(string key, IList collection) {
            if (!collectionDictionary.ContainsKey(key)) {
                collectionDictionary.Add(key, collection);
            }
        }

        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
        
        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();
    }
}

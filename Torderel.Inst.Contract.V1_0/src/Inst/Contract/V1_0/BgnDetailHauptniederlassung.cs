namespace Torderel.Inst.Contract.V1_0 {
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;
    

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.BgnDetailHauptniederlassung")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.BgnDetailHauptniederlassung")]
    public class BgnDetailHauptniederlassung : System.ComponentModel.INotifyPropertyChanged, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject {
        
        Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();
        
        private ulong nummerField;
        
        private bool nummerFieldSpecified;
        
        private string landField;
        
        private string instIDField;
        
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;

        /// <remarks/>
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Value, ShortHandExpression="ID10", DeId="1826", Description="Datenelement 1826")]
        [Torderel.Framework.Dataelements.Dataelement(1826, "Torderel.Inst.Contract.V1_0")]
[System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NummerSpecified {
            get {
                return this.nummerFieldSpecified;
            }
            set {
                this.nummerFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Value, ShortHandExpression="NATISO", DeId="2119", Description="Datenelement 2119")]
        [Torderel.Framework.Dataelements.Dataelement(2119, "Torderel.Inst.Contract.V1_0")]
[System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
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
        
        /// <remarks/>
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Value, ShortHandExpression="INSTNR", DeId="2082", Description="Datenelement 2082")]
        [Torderel.Framework.Dataelements.Dataelement(2082, "Torderel.Inst.Contract.V1_0")]
[System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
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
        
        /// <remarks/>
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
        
        /// <remarks/>
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        
        /// <remarks/>
        public virtual System.Collections.IList GetCollection(string key) {
            return Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        /// <remarks/>
        public virtual void AddCollection(string key, IList collection) {
            if (!this.collectionDictionary.ContainsKey(key)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        /// <remarks/>
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.SetAction(typ, undo, this);
        }
    }
}

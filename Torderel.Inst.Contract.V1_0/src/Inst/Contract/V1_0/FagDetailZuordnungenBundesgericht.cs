using Torderel.Framework.Dataelements;
using Torderel.Framework.Validation;
using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
namespace Torderel.Inst.Contract.V1_0 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.example/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.FagDetailZuordnungenBundesgericht")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKey("Torderel.Inst.Contract.FagDetailZuordnungenBundesgericht")]
    public class FagDetailZuordnungenBundesgericht : System.ComponentModel.INotifyPropertyChanged, IDataObject {
        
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
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="ID10", DeId="1826", Description="Datenelement 1826")]
        [Torderel.Framework.Dataelements.DataelementAttribute(1826, "Torderel.Inst.Contract.V1_0")]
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
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="NATISO", DeId="2119", Description="Datenelement 2119")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2119, "Torderel.Inst.Contract.V1_0")]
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
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="INSTNR", DeId="2082", Description="Datenelement 2082")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2082, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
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
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="INSTTIT", DeId="1401", Description="Datenelement 1401")]
        [Torderel.Framework.Dataelements.DataelementAttribute(1401, "Torderel.Inst.Contract.V1_0")]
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
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
        [Torderel.Framework.Dataelements.DataelementAttribute(459, "Torderel.Inst.Contract.V1_0")]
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
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
        [Torderel.Framework.Dataelements.DataelementAttribute(459, "Torderel.Inst.Contract.V1_0")]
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
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
        [Torderel.Framework.Dataelements.DataelementAttribute(459, "Torderel.Inst.Contract.V1_0")]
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
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
        [Torderel.Framework.Dataelements.DataelementAttribute(459, "Torderel.Inst.Contract.V1_0")]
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
        
        ///<summary>
        ///Wurzelknoten des Objektes
        ///</summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [Browsable(false)]
        public virtual IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }
        
        /// <summary>
        /// Event welches wärend der Ausführung der Methode 'NotifyPropertyChanged' eintritt
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        
        /// <summary>
        /// Dictionary der ObjektCollections
        /// </summary>
        private System.Collections.Generic.Dictionary<string, IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, IList>();
        
        /// <summary>
        /// Gibt die Collection mit dem übergebenen Key zurück
        /// </summary>
        /// <param name="key">Key der zurückzugebenden Collection</param>
        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        /// <summary>
        /// Methode zum Hinzufügen von Collections
        /// </summary>
        /// <param name="key">Key unter dem die Collection dem Dictionary hinzugefügt werden soll</param>
        /// <param name="collection">Die hinzufügende Collection</param>
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) != true)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
    }
}

using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System;
using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
using Torderel.Framework.Validation;
using Torderel.Framework.Dataelements;
using System.ComponentModel;
using System.Collections.Generic;

namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2 {
    [GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [Serializable()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.SachgebietTyp")]
    [TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
    [ValidationKey("Torderel.PFT.DataModelSdd.Contract.Core.SachgebietTyp")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class SachgebietTyp : IDataObject, INotifyPropertyChanged, ICloneable, IEditableObject, IDeleteableObject {
        private string bezeichnungField;
        private string kurzbezeichnungField;
        private SachgebietTypZugeordneterMandantCollection zugeordneteMandantenField;
        private System.Guid idField;
        private byte statusField;
        private System.DateTime aenderungsTimestampField;
        private bool aenderungsTimestampFieldSpecified;
        private IDataObject _parent;
        private SachgebietTyp _clone;
        
        public SachgebietTyp() {
            this.statusField = ((byte)(1));
        }
        
        [XmlElementAttribute(IsNullable=true)]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Data, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
        [DataelementAttribute(459, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))] 
        public string Bezeichnung {
            get {
                return this.bezeichnungField;
            }
            set {
                if ((value != this.Bezeichnung)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnungField = value;
                    NotifyPropertyChanged("Bezeichnung");
                }
            }
        }
        
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Data, ShortHandExpression="KBEZ10", DeId="462", Description="Datenelement 462")]
        [DataelementAttribute(462, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Kurzbezeichnung {
            get {
                return this.kurzbezeichnungField;
            }
            set {
                if ((value != this.Kurzbezeichnung)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.kurzbezeichnungField = value;
                    NotifyPropertyChanged("Kurzbezeichnung");
                }
            }
        }
        
        [XmlArrayItemAttribute("ZugeordneterMandant", IsNullable=false)]
        public SachgebietTypZugeordneterMandantCollection ZugeordneteMandanten {
            get {
                return this.zugeordneteMandantenField;
            }
            set {
                this.zugeordneteMandantenField = value;
                if ((value != null)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool IDSpecified {
            get {
                return this.ID != Guid.Empty;
            }
            set {
            }
        }
        
        [XmlAttributeAttribute()]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Alphanumeric, ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358")]
        [DataelementAttribute(2358, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        public System.Guid ID {
            get {
                return this.idField;
            }
            set {
                if ((value != this.ID)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.idField = value;
                    NotifyPropertyChanged("ID");
                }
                this.IDSpecified = true;
            }
        }
        
        [XmlAttributeAttribute()]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Alphanumeric, ShortHandExpression="MDTSTAT", DeId="2024", Description="Datenelement 2024")]
        [DataelementAttribute(2024, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
        public byte Status {
            get {
                return this.statusField;
            }
            set {
                if ((value != this.Status)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.statusField = value;
                    NotifyPropertyChanged("Status");
                }
            }
        }
        
        [XmlAttributeAttribute(DataType="dateTime")]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Data, ShortHandExpression="TIME_S", DeId="692", Description="Datenelement 692")]
        [DataelementAttribute(692, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
        public System.DateTime AenderungsTimestamp {
            get {
                return this.aenderungsTimestampField;
            }
            set {
                if ((value != this.AenderungsTimestamp)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.aenderungsTimestampField = value;
                    NotifyPropertyChanged("AenderungsTimestamp");
                }
                this.AenderungsTimestampSpecified = true;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool AenderungsTimestampSpecified {
            get {
                return this.aenderungsTimestampFieldSpecified;
            }
            set {
                this.aenderungsTimestampFieldSpecified = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }
        
        [NonSerializedAttribute()]
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual System.Collections.IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }

        public virtual void AddCollection(string key, System.Collections.IList collection)
        {
            if (!this.collectionDictionary.ContainsKey(key))
            {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        
        public virtual object Clone() {
            return SddHelper.Clone(this);
        }

        public virtual void BeginEdit() {
            if ((this._clone == null)) {
                this._clone = ((SachgebietTyp)(this.Clone()));
            }
        }
        
        public virtual void EndEdit() {
            this._clone = null;
        }
        
        public virtual void CancelEdit() {
            SddHelper.Copy(this._clone, this);
            this._clone = null;
            this.ManageObjectState(AktionArt.Aendern, true);
        }

        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }

        public virtual void Delete() {
            System.Collections.IList tmpList = this.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.SachgebietTyp");
            if(tmpList!=null)
            {
                   tmpList.Remove(this);
            }
        }
    }
}

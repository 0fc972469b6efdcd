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
    [XmlTypeAttribute(Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.MandantTyp")]
    [TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
    [ValidationKey("Torderel.PFT.DataModelSdd.Contract.Core.MandantTyp")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class MandantTyp : IDataObject, INotifyPropertyChanged, ICloneable, IEditableObject, IDeleteableObject {
        private ulong nummerField;
        private string nameField;
        private byte? typField;
        private bool typFieldSpecified;
        private System.DateTime? datumVonField;
        private bool datumVonFieldSpecified;
        private System.DateTime? datumBisField;
        private bool datumBisFieldSpecified;
        private string abwNameField;
        private MandantTypRZ rzField;
        private System.Guid idField;
        private byte statusField;
        private byte mandantIstKanzleiField;
        private byte istEOMandantField;
        private System.DateTime aenderungsTimestampField;
        private bool aenderungsTimestampFieldSpecified;
        private IDataObject _parent;
        private MandantTyp _clone;
        
        public MandantTyp() {
            this.statusField = ((byte)(1));
            this.istEOMandantField = ((byte)(1));
        }
        
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Alphanumeric, ShortHandExpression="MNRSDD", DeId="2784", Description="Datenelement 2784")]
        [DataelementAttribute(2784, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
        public ulong Nummer {
            get {
                return this.nummerField;
            }
            set {
                if ((value != this.Nummer)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.nummerField = value;
                    NotifyPropertyChanged("Nummer");
                }
            }
        }
        
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Alphanumeric, ShortHandExpression="NAME_MANDANT", DeId="2706", Description="Datenelement 2706")]
        [DataelementAttribute(2706, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                if ((value != this.Name)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.nameField = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Data, ShortHandExpression="MDTTYP_Z", DeId="2411", Description="Datenelement 2411")]
        [DataelementAttribute(2411, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
        public byte? Typ {
            get {
                return this.typField;
            }
            set {
                if ((((int?)value) != ((int?)this.Typ))) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.typField = value;
                    NotifyPropertyChanged("Typ");
                }
                this.TypSpecified = true;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool TypSpecified {
            get {
                return this.typFieldSpecified;
            }
            set {
                this.typFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(DataType="date", IsNullable=true)]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Data, ShortHandExpression="DAT", DeId="12", Description="Datenelement 12")]
        [DataelementAttribute(12, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
        public System.DateTime? DatumVon {
            get {
                return this.datumVonField;
            }
            set {
                if ((value != this.DatumVon)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.datumVonField = value;
                    NotifyPropertyChanged("DatumVon");
                }
                this.DatumVonSpecified = true;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool DatumVonSpecified {
            get {
                return this.datumVonFieldSpecified;
            }
            set {
                this.datumVonFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(DataType="date", IsNullable=true)]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Data, ShortHandExpression="DAT", DeId="12", Description="Datenelement 12")]
        [DataelementAttribute(12, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
        public System.DateTime? DatumBis {
            get {
                return this.datumBisField;
            }
            set {
                if ((value != this.DatumBis)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.datumBisField = value;
                    NotifyPropertyChanged("DatumBis");
                }
                this.DatumBisSpecified = true;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool DatumBisSpecified {
            get {
                return this.datumBisFieldSpecified;
            }
            set {
                this.datumBisFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Data, ShortHandExpression="NAME_MANDANT", DeId="2706", Description="Datenelement 2706")]
        [DataelementAttribute(2706, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
        public string AbwName {
            get {
                return this.abwNameField;
            }
            set {
                if ((value != this.AbwName)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.abwNameField = value;
                    NotifyPropertyChanged("AbwName");
                }
            }
        }
        
        public MandantTypRZ RZ {
            get {
                return this.rzField;
            }
            set {
                this.rzField = value;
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
        
        [XmlAttributeAttribute()]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Alphanumeric, ShortHandExpression="BOOL", DeId="2328", Description="Datenelement 2328")]
        [DataelementAttribute(2328, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
        public byte MandantIstKanzlei {
            get {
                return this.mandantIstKanzleiField;
            }
            set {
                if ((value != this.MandantIstKanzlei)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.mandantIstKanzleiField = value;
                    NotifyPropertyChanged("MandantIstKanzlei");
                }
            }
        }
        
        [XmlAttributeAttribute()]
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.Alphanumeric, ShortHandExpression="BOOL", DeId="2328", Description="Datenelement 2328")]
        [DataelementAttribute(2328, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(DataelementValueTypeConverter))]
        public byte IstEOMandant {
            get {
                return this.istEOMandantField;
            }
            set {
                if ((value != this.IstEOMandant)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.istEOMandantField = value;
                    NotifyPropertyChanged("IstEOMandant");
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
                this._clone = ((MandantTyp)(this.Clone()));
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
            System.Collections.IList tmpList = this.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.MandantTyp");
            if(tmpList!=null)
            {
                   tmpList.Remove(this);
            }
        }
    }
}

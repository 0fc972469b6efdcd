using System.ComponentModel;
using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Xml.Serialization;
using System;
using Torderel.Framework.Validation;
using Torderel.Framework.Dataelements;

namespace Torderel.Inst.Contract.V1_0 {
    [GeneratedCode("XsdGenerator", "1.1.0.2")]
    [Serializable()]
    [DesignerCategory("code")]
    [XmlType(TypeName = "Torderel.Inst.Contract.V1_0.SepaBank", Namespace = "http://xml.torderel.de/inst/v01")]
    [TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
    [ValidationKey("Torderel.Inst.Contract.SepaBank")]
    [XmlSerializerAssemblyAttribute()]
    public class SepaBank : INotifyPropertyChanged, IDataObject, ICloneable, IEditableObject, IDeleteableObject 
    {

        private string bezeichnungField;
        
        private byte kennzeichenUeberweisungField;
        
        private bool kennzeichenUeberweisungFieldSpecified;
        
        private byte kennzeichenLastschriftField;
        
        private bool kennzeichenLastschriftFieldSpecified;
        
        private byte kennzeichenLastschriftGeschaeftskundenField;
        
        private bool kennzeichenLastschriftGeschaeftskundenFieldSpecified;
        
        private System.DateTime aenderungsdatumField;
        
        private bool aenderungsdatumFieldSpecified;
        
        private string kennzeichenLoeschungField;
        
        private string kennzeichenAnlageField;
        
        private byte kennzeichenPflegeField;
        
        private bool kennzeichenPflegeFieldSpecified;
        
        private System.DateTime timestampField;
        
        private bool timestampFieldSpecified;
        
        private uint rZIDField;
        
        private bool rZIDFieldSpecified;
        
        private string bicField;
        
        private string instIDField;
        
        private int __State__Field;
        
        private IDataObject _parent;
        
        private SepaBank _clone;

        private AktionTyp _action;

        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();

        
        public SepaBank() {
        }
        
        
        [SddFieldInfo(ShortHandExpression="BANKBEZSEPA", DeId="2723", Description="Datenelement 2723")]
        [Dataelement(2723, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Bezeichnung {
            get {
                return this.bezeichnungField;
            }
            set {
                if ((value !=  this.Bezeichnung)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnungField = value;
                    this.NotifyPropertyChanged("Bezeichnung");
                }
            }
        }
        
        [SddFieldInfo(ShortHandExpression="KENNZEICHEN_BOO", DeId="2690", Description="Datenelement 2690")]
        [Dataelement(2690, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public byte KennzeichenUeberweisung {
            get {
                return this.kennzeichenUeberweisungField;
            }
            set {
                if ((value !=  this.KennzeichenUeberweisung)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.kennzeichenUeberweisungField = value;
                    this.NotifyPropertyChanged("KennzeichenUeberweisung");
                }
                this.KennzeichenUeberweisungSpecified = true;
            }
        }
        
        [XmlIgnore]
        public bool KennzeichenUeberweisungSpecified {
            get {
                return this.kennzeichenUeberweisungFieldSpecified;
            }
            set {
                this.kennzeichenUeberweisungFieldSpecified = value;
            }
        }
        
        [SddFieldInfo(ShortHandExpression="KENNZEICHEN_BOO", DeId="2690", Description="Datenelement 2690")]
        [Dataelement(2690, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public byte KennzeichenLastschrift {
            get {
                return this.kennzeichenLastschriftField;
            }
            set {
                if ((value !=  this.KennzeichenLastschrift)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.kennzeichenLastschriftField = value;
                    this.NotifyPropertyChanged("KennzeichenLastschrift");
                }
                this.KennzeichenLastschriftSpecified = true;
            }
        }
        
        [XmlIgnore]
        public bool KennzeichenLastschriftSpecified {
            get {
                return this.kennzeichenLastschriftFieldSpecified;
            }
            set {
                this.kennzeichenLastschriftFieldSpecified = value;
            }
        }
        
        [SddFieldInfo(ShortHandExpression="KENNZEICHEN_BOO", DeId="2690", Description="Datenelement 2690")]
        [Dataelement(2690, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public byte KennzeichenLastschriftGeschaeftskunden {
            get {
                return this.kennzeichenLastschriftGeschaeftskundenField;
            }
            set {
                if ((value !=  this.KennzeichenLastschriftGeschaeftskunden)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.kennzeichenLastschriftGeschaeftskundenField = value;
                    this.NotifyPropertyChanged("KennzeichenLastschriftGeschaeftskunden");
                }
                this.KennzeichenLastschriftGeschaeftskundenSpecified = true;
            }
        }
        
        [XmlIgnore]
        public bool KennzeichenLastschriftGeschaeftskundenSpecified {
            get {
                return this.kennzeichenLastschriftGeschaeftskundenFieldSpecified;
            }
            set {
                this.kennzeichenLastschriftGeschaeftskundenFieldSpecified = value;
            }
        }
        
        [SddFieldInfo(ShortHandExpression="TIME_S", DeId="692", Description="Datenelement 692")]
        [Dataelement(692, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public System.DateTime Aenderungsdatum {
            get {
                return this.aenderungsdatumField;
            }
            set {
                if ((value !=  this.Aenderungsdatum)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.aenderungsdatumField = value;
                    this.NotifyPropertyChanged("Aenderungsdatum");
                }
                if (((value == System.DateTime.MinValue) 
                            || (value == System.DateTime.MaxValue))) {
                    this.AenderungsdatumSpecified = false;
                }
                else {
                    this.AenderungsdatumSpecified = true;
                }
            }
        }
        
        [XmlIgnore]
        public bool AenderungsdatumSpecified {
            get {
                return this.aenderungsdatumFieldSpecified;
            }
            set {
                this.aenderungsdatumFieldSpecified = value;
            }
        }
        
        [SddFieldInfo(Style=SddFieldStyleEnum.CodeString, ShortHandExpression="LOESCHKZ", DeId="1433", Description="Datenelement 1433")]
        [Dataelement(1433, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string KennzeichenLoeschung {
            get {
                return this.kennzeichenLoeschungField;
            }
            set {
                if ((value !=  this.KennzeichenLoeschung)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.kennzeichenLoeschungField = value;
                    this.NotifyPropertyChanged("KennzeichenLoeschung");
                }
            }
        }
        
        [SddFieldInfo(ShortHandExpression="KZHERKU", DeId="2312", Description="Datenelement 2312")]
        [Dataelement(2312, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string KennzeichenAnlage {
            get {
                return this.kennzeichenAnlageField;
            }
            set {
                if ((value !=  this.KennzeichenAnlage)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.kennzeichenAnlageField = value;
                    this.NotifyPropertyChanged("KennzeichenAnlage");
                }
            }
        }
        
        [SddFieldInfo(ShortHandExpression="KZVORH", DeId="440", Description="Datenelement 440")]
        [Dataelement(440, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public byte KennzeichenPflege {
            get {
                return this.kennzeichenPflegeField;
            }
            set {
                if ((value !=  this.KennzeichenPflege)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.kennzeichenPflegeField = value;
                    this.NotifyPropertyChanged("KennzeichenPflege");
                }
                this.KennzeichenPflegeSpecified = true;
            }
        }
        
        [XmlIgnore]
        public bool KennzeichenPflegeSpecified {
            get {
                return this.kennzeichenPflegeFieldSpecified;
            }
            set {
                this.kennzeichenPflegeFieldSpecified = value;
            }
        }
        
        [SddFieldInfo(ShortHandExpression="TIME_S", DeId="692", Description="Datenelement 692")]
        [Dataelement(692, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public System.DateTime Timestamp {
            get {
                return this.timestampField;
            }
            set {
                if ((value !=  this.Timestamp)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.timestampField = value;
                    this.NotifyPropertyChanged("Timestamp");
                }
                if (((value == System.DateTime.MinValue) 
                            || (value == System.DateTime.MaxValue))) {
                    this.TimestampSpecified = false;
                }
                else {
                    this.TimestampSpecified = true;
                }
            }
        }
        
        [XmlIgnore]
        public bool TimestampSpecified {
            get {
                return this.timestampFieldSpecified;
            }
            set {
                this.timestampFieldSpecified = value;
            }
        }
        
        [SddFieldInfo(ShortHandExpression="IDNR", DeId="243", Description="Datenelement 243")]
        [Dataelement(243, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public uint RZID {
            get {
                return this.rZIDField;
            }
            set {
                if ((value !=  this.RZID)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.rZIDField = value;
                    this.NotifyPropertyChanged("RZID");
                }
                this.RZIDSpecified = true;
            }
        }
        
        [XmlIgnore]
        public bool RZIDSpecified {
            get {
                return this.rZIDFieldSpecified;
            }
            set {
                this.rZIDFieldSpecified = value;
            }
        }
        
        [XmlAttribute]
        [SddFieldInfo(Style=SddFieldStyleEnum.CodeString, ShortHandExpression="BIC", DeId="2164", Description="Datenelement 2164")]
        [Dataelement(2164, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Bic {
            get {
                return this.bicField;
            }
            set {
                if ((value !=  this.Bic)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.bicField = value;
                    this.NotifyPropertyChanged("Bic");
                }
            }
        }
        
        [XmlAttribute]
        [SddFieldInfo(Style=SddFieldStyleEnum.CodeString, ShortHandExpression="INSTNR", DeId="2082", Description="Datenelement 2082")]
        [Dataelement(2082, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string InstID {
            get {
                return this.instIDField;
            }
            set {
                if ((value !=  this.InstID)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.instIDField = value;
                    this.NotifyPropertyChanged("InstID");
                }
            }
        }
        
        
        [XmlAttribute()]
        public int __State__ {
            get {
                return this.__State__Field;
            }
            set {
                if ((value !=  this.__State__)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.__State__Field = value;
                    this.NotifyPropertyChanged("__State__");
                }
            }
        }
        
        [XmlIgnore()]
        [Browsable(false)]
        public virtual IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }


        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void NotifyPropertyChanged(string info)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        public virtual System.Collections.IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }

        
        public virtual void AddCollection(string key, System.Collections.IList collection)
        {
            if ((this.collectionDictionary.ContainsKey(key) == false))
            {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual object Clone()
        {
            if ((this._clone == null))
            {
                return SddHelper.Clone(this);
            }
            return this._clone;
        }
        
        public virtual void BeginEdit()
        {
            if ((this._clone == null))
            {
                this._clone = ((SepaBank)(this.Clone()));
                this._action = SddHelper.GetAction(this);
                if ((this._action != null))
                {
                    this._action = ((AktionTyp)(this._action.Clone()));
                }
            }
        }
        
        public virtual void EndEdit()
        {
            this._clone = null;
            this._action = null;
        }

        public virtual void CancelEdit()
        {
            if (this._clone == null)
            {
                return;
            }
            SddHelper.Copy(this._clone, this);
            this._clone = null;
            this.ManageObjectState(AktionArt.Aendern, true);
            if ((this._action != null))
            {
                if ((this._action.Typ == AktionArt.Aendern))
                {
                    AktionTypCollection coll = ((AktionTypCollection)(this.GetCollection(typeof(AktionTyp).ToString())));
                    coll.Add(this._action);
                }
                this._action = null;
            }
        }

        public virtual void ManageObjectState(AktionArt typ, bool undo)
        {
            SddHelper.SetAction(typ, undo, this);
        }
        
        public virtual void Delete()
        {
            System.Collections.IList list = this.GetCollection("Torderel.Inst.Contract.V1_0.SepaBank");
            if ((list != null))
            {
                list.Remove(this);
            }
        }
    }

}

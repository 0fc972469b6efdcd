namespace Torderel.Inst.Contract.V1_0 {
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using System.Collections;
    using System.Collections.Generic;
    using System;
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.BanDetailNimmtTeil")]
    [GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [Serializable()]
    [DesignerCategoryAttribute("code")]
    [TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKey("Torderel.Inst.Contract.BanDetailNimmtTeil")]
    [XmlSerializerAssembly]
    public partial class BanDetailNimmtTeil : System.ComponentModel.INotifyPropertyChanged, IDataObject
    {
        
        private byte rZBankinfoField;
        
        private bool rZBankinfoFieldSpecified;
        
        private byte zahlungsverkehrField;
        
        private bool zahlungsverkehrFieldSpecified;
        
        private uint elektronischeUnterschriftField;
        
        private bool elektronischeUnterschriftFieldSpecified;
        
        #region VorhandenerPartnerParent
        [SddFieldInfo(Style=SddFieldStyleEnum.Char, ShortHandExpression="TEIDFUEP", DeId="1438", Description="Datenelement 1438")]
        [Torderel.Framework.Dataelements.Dataelement(1438, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte RZBankinfo {
            get {
                return this.rZBankinfoField;
            }
            set {
                if (value != this.RZBankinfo) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.rZBankinfoField = value;
                    NotifyPropertyChanged("RZBankinfo");
                }
                this.RZBankinfoSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RZBankinfoSpecified {
            get {
                return this.rZBankinfoFieldSpecified;
            }
            set {
                this.rZBankinfoFieldSpecified = value;
            }
        }

        [SddFieldInfo(Style=SddFieldStyleEnum.Char, ShortHandExpression="TEIDFUEP", DeId="1438", Description="Datenelement 1438")]
        [Torderel.Framework.Dataelements.Dataelement(1438, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte Zahlungsverkehr {
            get {
                return this.zahlungsverkehrField;
            }
            set {
                if (value != this.Zahlungsverkehr) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.zahlungsverkehrField = value;
                    NotifyPropertyChanged("Zahlungsverkehr");
                }
                this.ZahlungsverkehrSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZahlungsverkehrSpecified {
            get {
                return this.zahlungsverkehrFieldSpecified;
            }
            set {
                this.zahlungsverkehrFieldSpecified = value;
            }
        }

        [SddFieldInfo(Style=SddFieldStyleEnum.Char, ShortHandExpression="NUM8", DeId="481", Description="Datenelement 481")]
        [Torderel.Framework.Dataelements.Dataelement(481, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public uint ElektronischeUnterschrift {
            get {
                return this.elektronischeUnterschriftField;
            }
            set {
                if (value != this.ElektronischeUnterschrift) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.elektronischeUnterschriftField = value;
                    NotifyPropertyChanged("ElektronischeUnterschrift");
                }
                this.ElektronischeUnterschriftSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ElektronischeUnterschriftSpecified {
            get {
                return this.elektronischeUnterschriftFieldSpecified;
            }
            set {
                this.elektronischeUnterschriftFieldSpecified = value;
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public virtual IDataObject Parent {
            get {
                return _parent;
            }
            set {
                _parent = value;
            }
        }
        #endregion
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void NotifyPropertyChanged(string info)
        {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
			}
        }
        
        #region IDataObject Implementation
        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();
        private IDataObject _parent;
               
        public virtual IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        #endregion
        
        #region ICollectionManagement
        public virtual void AddCollection(string key, IList collection) {
            if (!this.collectionDictionary.ContainsKey(key))
                this.collectionDictionary.Add(key, collection);
        }
        #endregion
        #region IDataObject Implementation
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
        #endregion
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.BanDetailOesterreich")]
    [GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [Serializable()]
    [DesignerCategoryAttribute("code")]
    [TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKey("Torderel.Inst.Contract.BanDetailOesterreich")]
    [XmlSerializerAssembly]
    public partial class BanDetailOesterreich : System.ComponentModel.INotifyPropertyChanged, IDataObject
    {
        
        private string bankbezeichnungLangField;
        
        private string bankbezeichnungKurzField;
        
        private string bankkennungEdifactField;
        
        #region VorhandenerPartnerParent
        [SddFieldInfo(Style=SddFieldStyleEnum.Char, ShortHandExpression="BEZ250", DeId="1422", Description="Datenelement 1422")]
        [Torderel.Framework.Dataelements.Dataelement(1422, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string BankbezeichnungLang {
            get {
                return this.bankbezeichnungLangField;
            }
            set {
                if (value != this.BankbezeichnungLang) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bankbezeichnungLangField = value;
                    NotifyPropertyChanged("BankbezeichnungLang");
                }
            }
        }

        [SddFieldInfo(Style=SddFieldStyleEnum.Char, ShortHandExpression="BEZ27", DeId="1803", Description="Datenelement 1803")]
        [Torderel.Framework.Dataelements.Dataelement(1803, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string BankbezeichnungKurz {
            get {
                return this.bankbezeichnungKurzField;
            }
            set {
                if (value != this.BankbezeichnungKurz) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bankbezeichnungKurzField = value;
                    NotifyPropertyChanged("BankbezeichnungKurz");
                }
            }
        }

        [SddFieldInfo(Style=SddFieldStyleEnum.Char, ShortHandExpression="BEZ35", DeId="805", Description="Datenelement 805")]
        [Torderel.Framework.Dataelements.Dataelement(805, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string BankkennungEdifact {
            get {
                return this.bankkennungEdifactField;
            }
            set {
                if (value != this.BankkennungEdifact) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bankkennungEdifactField = value;
                    NotifyPropertyChanged("BankkennungEdifact");
                }
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public virtual IDataObject Parent {
            get {
                return _parent;
            }
            set {
                _parent = value;
            }
        }
        #endregion
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void NotifyPropertyChanged(string info)
        {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
			}
        }
        
        #region IDataObject Implementation
        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();
        private IDataObject _parent;
               
        public virtual IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        #endregion
        
        #region ICollectionManagement
        public virtual void AddCollection(string key, IList collection) {
            if (!this.collectionDictionary.ContainsKey(key))
                this.collectionDictionary.Add(key, collection);
        }
        #endregion
        #region IDataObject Implementation
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
        #endregion
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.BanDetailFiliale")]
    [GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [Serializable()]
    [DesignerCategoryAttribute("code")]
    [TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKey("Torderel.Inst.Contract.BanDetailFiliale")]
    [XmlSerializerAssembly]
    public partial class BanDetailFiliale : System.ComponentModel.INotifyPropertyChanged, IDataObject, ICloneable, IEditableObject, IDeleteableObject
    {
        
        private ulong nummerField;
        
        private bool nummerFieldSpecified;
        
        private string landField;
        
        private string instIDField;
        
        private string kennzeichenLoeschungField;
        
        private bool istGeloeschtField;
        
        private bool istGeloeschtFieldSpecified;
        
        #region VorhandenerPartnerParent
        [SddFieldInfo(Style=SddFieldStyleEnum.Char, ShortHandExpression="ID10", DeId="1826", Description="Datenelement 1826")]
        [Torderel.Framework.Dataelements.Dataelement(1826, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public ulong Nummer {
            get {
                return this.nummerField;
            }
            set {
                if (value != this.Nummer) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.nummerField = value;
                    NotifyPropertyChanged("Nummer");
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

        [SddFieldInfo(Style=SddFieldStyleEnum.Char, ShortHandExpression="NATISO", DeId="2119", Description="Datenelement 2119")]
        [Torderel.Framework.Dataelements.Dataelement(2119, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Land {
            get {
                return this.landField;
            }
            set {
                if (value != this.Land) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.landField = value;
                    NotifyPropertyChanged("Land");
                }
            }
        }

        [SddFieldInfo(Style=SddFieldStyleEnum.Char, ShortHandExpression="INSTNR", DeId="2082", Description="Datenelement 2082")]
        [Torderel.Framework.Dataelements.Dataelement(2082, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string InstID {
            get {
                return this.instIDField;
            }
            set {
                if (value != this.InstID) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.instIDField = value;
                    NotifyPropertyChanged("InstID");
                }
            }
        }

        [SddFieldInfo(Style=SddFieldStyleEnum.Char, ShortHandExpression="LOESCHKZ", DeId="1433", Description="Datenelement 1433")]
        [Torderel.Framework.Dataelements.Dataelement(1433, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string KennzeichenLoeschung {
            get {
                return this.kennzeichenLoeschungField;
            }
            set {
                if (value != this.KennzeichenLoeschung) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.kennzeichenLoeschungField = value;
                    NotifyPropertyChanged("KennzeichenLoeschung");
                }
            }
        }

        public bool IstGeloescht {
            get {
                return this.istGeloeschtField;
            }
            set {
                if (value != this.IstGeloescht) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.istGeloeschtField = value;
                    NotifyPropertyChanged("IstGeloescht");
                }
                this.IstGeloeschtSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IstGeloeschtSpecified {
            get {
                return this.istGeloeschtFieldSpecified;
            }
            set {
                this.istGeloeschtFieldSpecified = value;
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public virtual IDataObject Parent {
            get {
                return _parent;
            }
            set {
                _parent = value;
            }
        }
        #endregion
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void NotifyPropertyChanged(string info)
        {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
			}
        }
        
        #region IDataObject Implementation
        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();
        private IDataObject _parent;
               
        public virtual IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        #endregion
        
        #region ICollectionManagement
        public virtual void AddCollection(string key, IList collection) {
            if (!this.collectionDictionary.ContainsKey(key))
                this.collectionDictionary.Add(key, collection);
        }
        #endregion
        #region IDataObject Implementation
        #region ICloneable Members
        BanDetailFiliale _clone;
        public virtual object Clone()
        {
            if (_clone == null)
                return SddHelper.Clone(this);
            return _clone;
        }
        #endregion

        #region IEditableObject Members

        public virtual void EndEdit()
        {
            _clone = null;
            _action = null;
        }

        AktionTyp _action;
        public virtual void BeginEdit()
        {
            if (_clone == null)
            {
                _clone = (BanDetailFiliale)Clone();
                _action = SddHelper.GetAction(this);
                if (_action != null) _action = (AktionTyp)_action.Clone(); 
            }
        }

        public virtual void CancelEdit()
        {
            if (_clone == null)
            {
                return;
            }
            SddHelper.Copy(_clone, this);
            _clone = null;
            this.ManageObjectState(AktionArt.Aendern, true);
            if (_action != null)
            {
                if (_action.Typ == AktionArt.Aendern) ((AktionTypCollection)GetCollection(typeof(AktionTyp).ToString())).Add(_action);
                _action = null;
            }
        }
        #endregion
        #region IDataObject Implementation
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
        #endregion
        #region IDeleteableObject Implementation
        public virtual void Delete()
        {
            IList collection = this.GetCollection("Torderel.Inst.Contract.V1_0.BanDetailFiliale");
            if (collection != null)
                collection.Remove(this);
        }

        #endregion
        #endregion
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.FirmenbuchgerichtDetail")]
    [GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [Serializable()]
    [DesignerCategoryAttribute("code")]
    [TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKey("Torderel.Inst.Contract.FirmenbuchgerichtDetail")]
    [XmlSerializerAssembly]
    public partial class FirmenbuchgerichtDetail : System.ComponentModel.INotifyPropertyChanged, IDataObject, ICloneable, IEditableObject, IDeleteableObject
    {
        #region VorhandenerPartnerParent
        [XmlIgnore]
        [Browsable(false)]
        public virtual IDataObject Parent {
            get {
                return _parent;
            }
            set {
                _parent = value;
            }
        }
        #endregion
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void NotifyPropertyChanged(string info)
        {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
			}
        }
        
        #region IDataObject Implementation
        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();
        private IDataObject _parent;
               
        public virtual IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        #endregion
        
        #region ICollectionManagement
        public virtual void AddCollection(string key, IList collection) {
            if (!this.collectionDictionary.ContainsKey(key))
                this.collectionDictionary.Add(key, collection);
        }
        #endregion
        #region IDataObject Implementation
        #region ICloneable Members
        FirmenbuchgerichtDetail _clone;
        public virtual object Clone()
        {
            if (_clone == null)
                return SddHelper.Clone(this);
            return _clone;
        }
        #endregion

        #region IEditableObject Members

        public virtual void EndEdit()
        {
            _clone = null;
            _action = null;
        }

        AktionTyp _action;
        public virtual void BeginEdit()
        {
            if (_clone == null)
            {
                _clone = (FirmenbuchgerichtDetail)Clone();
                _action = SddHelper.GetAction(this);
                if (_action != null) _action = (AktionTyp)_action.Clone(); 
            }
        }

        public virtual void CancelEdit()
        {
            if (_clone == null)
            {
                return;
            }
            SddHelper.Copy(_clone, this);
            _clone = null;
            this.ManageObjectState(AktionArt.Aendern, true);
            if (_action != null)
            {
                if (_action.Typ == AktionArt.Aendern) ((AktionTypCollection)GetCollection(typeof(AktionTyp).ToString())).Add(_action);
                _action = null;
            }
        }
        #endregion
        #region IDataObject Implementation
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
        #endregion
        #region IDeleteableObject Implementation
        public virtual void Delete()
        {
            IList collection = this.GetCollection("Torderel.Inst.Contract.V1_0.FirmenbuchgerichtDetail");
            if (collection != null)
                collection.Remove(this);
        }

        #endregion
        #endregion
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.ArbDetail")]
    [GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [Serializable()]
    [DesignerCategoryAttribute("code")]
    [TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKey("Torderel.Inst.Contract.ArbDetail")]
    [XmlSerializerAssembly]
    public partial class ArbDetail : System.ComponentModel.INotifyPropertyChanged, IDataObject, ICloneable, IEditableObject, IDeleteableObject
    {
        #region VorhandenerPartnerParent
        [XmlIgnore]
        [Browsable(false)]
        public virtual IDataObject Parent {
            get {
                return _parent;
            }
            set {
                _parent = value;
            }
        }
        #endregion
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void NotifyPropertyChanged(string info)
        {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
			}
        }
        
        #region IDataObject Implementation
        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();
        private IDataObject _parent;
               
        public virtual IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        #endregion
        
        #region ICollectionManagement
        public virtual void AddCollection(string key, IList collection) {
            if (!this.collectionDictionary.ContainsKey(key))
                this.collectionDictionary.Add(key, collection);
        }
        #endregion
        #region IDataObject Implementation
        #region ICloneable Members
        ArbDetail _clone;
        public virtual object Clone()
        {
            if (_clone == null)
                return SddHelper.Clone(this);
            return _clone;
        }
        #endregion

        #region IEditableObject Members

        public virtual void EndEdit()
        {
            _clone = null;
            _action = null;
        }

        AktionTyp _action;
        public virtual void BeginEdit()
        {
            if (_clone == null)
            {
                _clone = (ArbDetail)Clone();
                _action = SddHelper.GetAction(this);
                if (_action != null) _action = (AktionTyp)_action.Clone(); 
            }
        }

        public virtual void CancelEdit()
        {
            if (_clone == null)
            {
                return;
            }
            SddHelper.Copy(_clone, this);
            _clone = null;
            this.ManageObjectState(AktionArt.Aendern, true);
            if (_action != null)
            {
                if (_action.Typ == AktionArt.Aendern) ((AktionTypCollection)GetCollection(typeof(AktionTyp).ToString())).Add(_action);
                _action = null;
            }
        }
        #endregion
        #region IDataObject Implementation
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
        #endregion
        #region IDeleteableObject Implementation
        public virtual void Delete()
        {
            IList collection = this.GetCollection("Torderel.Inst.Contract.V1_0.ArbDetail");
            if (collection != null)
                collection.Remove(this);
        }

        #endregion
        #endregion
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.AnsDetail")]
    [GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [Serializable()]
    [DesignerCategoryAttribute("code")]
    [TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKey("Torderel.Inst.Contract.AnsDetail")]
    [XmlSerializerAssembly]
    public partial class AnsDetail : System.ComponentModel.INotifyPropertyChanged, IDataObject, ICloneable, IEditableObject, IDeleteableObject
    {
        
        private sbyte satzversionDUEBField;
        
        private bool satzversionDUEBFieldSpecified;
        
        #region VorhandenerPartnerParent
        [SddFieldInfo(Style=SddFieldStyleEnum.Char, ShortHandExpression="ANZ_2", DeId="787", Description="Datenelement 787")]
        [Torderel.Framework.Dataelements.Dataelement(787, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public sbyte SatzversionDUEB {
            get {
                return this.satzversionDUEBField;
            }
            set {
                if (value != this.SatzversionDUEB) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.satzversionDUEBField = value;
                    NotifyPropertyChanged("SatzversionDUEB");
                }
                this.SatzversionDUEBSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SatzversionDUEBSpecified {
            get {
                return this.satzversionDUEBFieldSpecified;
            }
            set {
                this.satzversionDUEBFieldSpecified = value;
            }
        }

        [XmlIgnore]
        [Browsable(false)]
        public virtual IDataObject Parent {
            get {
                return _parent;
            }
            set {
                _parent = value;
            }
        }
        #endregion
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void NotifyPropertyChanged(string info)
        {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
			}
        }
        
        #region IDataObject Implementation
        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();
        private IDataObject _parent;
               
        public virtual IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        #endregion
        
        #region ICollectionManagement
        public virtual void AddCollection(string key, IList collection) {
            if (!this.collectionDictionary.ContainsKey(key))
                this.collectionDictionary.Add(key, collection);
        }
        #endregion
        #region IDataObject Implementation
        #region ICloneable Members
        AnsDetail _clone;
        public virtual object Clone()
        {
            if (_clone == null)
                return SddHelper.Clone(this);
            return _clone;
        }
        #endregion

        #region IEditableObject Members

        public virtual void EndEdit()
        {
            _clone = null;
            _action = null;
        }

        AktionTyp _action;
        public virtual void BeginEdit()
        {
            if (_clone == null)
            {
                _clone = (AnsDetail)Clone();
                _action = SddHelper.GetAction(this);
                if (_action != null) _action = (AktionTyp)_action.Clone(); 
            }
        }

        public virtual void CancelEdit()
        {
            if (_clone == null)
            {
                return;
            }
            SddHelper.Copy(_clone, this);
            _clone = null;
            this.ManageObjectState(AktionArt.Aendern, true);
            if (_action != null)
            {
                if (_action.Typ == AktionArt.Aendern) ((AktionTypCollection)GetCollection(typeof(AktionTyp).ToString())).Add(_action);
                _action = null;
            }
        }
        #endregion
        #region IDataObject Implementation
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
        #endregion
        #region IDeleteableObject Implementation
        public virtual void Delete()
        {
            IList collection = this.GetCollection("Torderel.Inst.Contract.V1_0.AnsDetail");
            if (collection != null)
                collection.Remove(this);
        }

        #endregion
        #endregion
    }
}

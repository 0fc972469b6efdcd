namespace Torderel.Inst.Contract.V1_0 {
    using Torderel.Framework.Dataelements;
    using Torderel.Framework.Validation;
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [Serializable()]
    [DesignerCategoryAttribute("code")]
    [ValidationKeyAttribute("Torderel.Inst.Contract.GerDetailZuordnungenLandgericht")]
    [TypeDescriptionProviderAttribute(typeof(SddHyperTypeDescriptionProvider))]
    [XmlType(AnonymousType=true, Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.GerDetailZuordnungenLandgericht")]
    
   [XmlSerializerAssemblyAttribute()]
    public class GerDetailZuordnungenLandgericht : System.ComponentModel.INotifyPropertyChanged, IDataObject {
        
        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();
        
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
        
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.None, ShortHandExpression="ID10", DeId="1826", Description="Datenelement 1826")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        [DataelementAttribute(1826, "Torderel.Inst.Contract.V1_0")]
        public ulong Nummer {
            get {
                return this.nummerField;
            }
            set {
                if ((value != Nummer)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.nummerField = value;
                    NotifyPropertyChanged("Nummer");
                }
                this.NummerSpecified = true;
            }
        }
        
        [XmlIgnore]
        public bool NummerSpecified {
            get {
                return this.nummerFieldSpecified;
            }
            set {
                this.nummerFieldSpecified = value;
            }
        }
        
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.None, ShortHandExpression="NATISO", DeId="2119", Description="Datenelement 2119")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        [DataelementAttribute(2119, "Torderel.Inst.Contract.V1_0")]
        public string Land {
            get {
                return this.landField;
            }
            set {
                if ((value != Land)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.landField = value;
                    NotifyPropertyChanged("Land");
                }
            }
        }
        
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.None, ShortHandExpression="INSTNR", DeId="2082", Description="Datenelement 2082")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        [DataelementAttribute(2082, "Torderel.Inst.Contract.V1_0")]
        public string InstID {
            get {
                return this.instIDField;
            }
            set {
                if ((value != InstID)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.instIDField = value;
                    NotifyPropertyChanged("InstID");
                }
            }
        }
        
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.None, ShortHandExpression="INSTTIT", DeId="1401", Description="Datenelement 1401")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        [DataelementAttribute(1401, "Torderel.Inst.Contract.V1_0")]
        public string Titel {
            get {
                return this.titelField;
            }
            set {
                if ((value != Titel)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.titelField = value;
                    NotifyPropertyChanged("Titel");
                }
            }
        }
        
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.None, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        [DataelementAttribute(459, "Torderel.Inst.Contract.V1_0")]
        public string Bezeichnung1 {
            get {
                return this.bezeichnung1Field;
            }
            set {
                if ((value != Bezeichnung1)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung1Field = value;
                    NotifyPropertyChanged("Bezeichnung1");
                }
            }
        }
        
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.None, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        [DataelementAttribute(459, "Torderel.Inst.Contract.V1_0")]
        public string Bezeichnung2 {
            get {
                return this.bezeichnung2Field;
            }
            set {
                if ((value != Bezeichnung2)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung2Field = value;
                    NotifyPropertyChanged("Bezeichnung2");
                }
            }
        }
        
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.None, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        [DataelementAttribute(459, "Torderel.Inst.Contract.V1_0")]
        public string Bezeichnung3 {
            get {
                return this.bezeichnung3Field;
            }
            set {
                if ((value != Bezeichnung3)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung3Field = value;
                    NotifyPropertyChanged("Bezeichnung3");
                }
            }
        }
        
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.None, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        [DataelementAttribute(459, "Torderel.Inst.Contract.V1_0")]
        public string Bezeichnung4 {
            get {
                return this.bezeichnung4Field;
            }
            set {
                if ((value != Bezeichnung4)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung4Field = value;
                    NotifyPropertyChanged("Bezeichnung4");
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
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged.Invoke(this, new PropertyChangedEventArgs(info));
            }
        }
        
        public virtual IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [Serializable()]
    [DesignerCategoryAttribute("code")]
    [ValidationKeyAttribute("Torderel.Inst.Contract.GerDetailZuordnungenOberlandesgericht")]
    [TypeDescriptionProviderAttribute(typeof(SddHyperTypeDescriptionProvider))]
    [XmlType(AnonymousType=true, Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.GerDetailZuordnungenOberlandesgericht")]
    
    [XmlSerializerAssemblyAttribute()]
    public class GerDetailZuordnungenOberlandesgericht : System.ComponentModel.INotifyPropertyChanged, IDataObject {
        
        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();
        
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
        
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.None, ShortHandExpression="ID10", DeId="1826", Description="Datenelement 1826")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        [DataelementAttribute(1826, "Torderel.Inst.Contract.V1_0")]
        public ulong Nummer {
            get {
                return this.nummerField;
            }
            set {
                if ((value != Nummer)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.nummerField = value;
                    NotifyPropertyChanged("Nummer");
                }
                this.NummerSpecified = true;
            }
        }
        
        [XmlIgnore]
        public bool NummerSpecified {
            get {
                return this.nummerFieldSpecified;
            }
            set {
                this.nummerFieldSpecified = value;
            }
        }
        
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.None, ShortHandExpression="NATISO", DeId="2119", Description="Datenelement 2119")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        [DataelementAttribute(2119, "Torderel.Inst.Contract.V1_0")]
        public string Land {
            get {
                return this.landField;
            }
            set {
                if ((value != Land)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.landField = value;
                    NotifyPropertyChanged("Land");
                }
            }
        }
        
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.None, ShortHandExpression="INSTNR", DeId="2082", Description="Datenelement 2082")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        [DataelementAttribute(2082, "Torderel.Inst.Contract.V1_0")]
        public string InstID {
            get {
                return this.instIDField;
            }
            set {
                if ((value != InstID)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.instIDField = value;
                    NotifyPropertyChanged("InstID");
                }
            }
        }
        
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.None, ShortHandExpression="INSTTIT", DeId="1401", Description="Datenelement 1401")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        [DataelementAttribute(1401, "Torderel.Inst.Contract.V1_0")]
        public string Titel {
            get {
                return this.titelField;
            }
            set {
                if ((value != Titel)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.titelField = value;
                    NotifyPropertyChanged("Titel");
                }
            }
        }
        
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.None, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        [DataelementAttribute(459, "Torderel.Inst.Contract.V1_0")]
        public string Bezeichnung1 {
            get {
                return this.bezeichnung1Field;
            }
            set {
                if ((value != Bezeichnung1)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung1Field = value;
                    NotifyPropertyChanged("Bezeichnung1");
                }
            }
        }
        
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.None, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        [DataelementAttribute(459, "Torderel.Inst.Contract.V1_0")]
        public string Bezeichnung2 {
            get {
                return this.bezeichnung2Field;
            }
            set {
                if ((value != Bezeichnung2)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung2Field = value;
                    NotifyPropertyChanged("Bezeichnung2");
                }
            }
        }
        
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.None, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        [DataelementAttribute(459, "Torderel.Inst.Contract.V1_0")]
        public string Bezeichnung3 {
            get {
                return this.bezeichnung3Field;
            }
            set {
                if ((value != Bezeichnung3)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung3Field = value;
                    NotifyPropertyChanged("Bezeichnung3");
                }
            }
        }
        
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.None, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        [DataelementAttribute(459, "Torderel.Inst.Contract.V1_0")]
        public string Bezeichnung4 {
            get {
                return this.bezeichnung4Field;
            }
            set {
                if ((value != Bezeichnung4)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung4Field = value;
                    NotifyPropertyChanged("Bezeichnung4");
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
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged.Invoke(this, new PropertyChangedEventArgs(info));
            }
        }
        
        public virtual IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [Serializable()]
    [DesignerCategoryAttribute("code")]
    [ValidationKeyAttribute("Torderel.Inst.Contract.FagDetail")]
    [TypeDescriptionProviderAttribute(typeof(SddHyperTypeDescriptionProvider))]
    [XmlType(Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.FagDetail")]
    
    [XmlSerializerAssemblyAttribute()]
    public class FagDetail : System.ComponentModel.INotifyPropertyChanged, IDataObject, ICloneable, IEditableObject, IDeleteableObject {
        
        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();
        
        private byte kategorieFachgerichtField;
        
        private bool kategorieFachgerichtFieldSpecified;
        
        private ulong fagNrRzField;
        
        private bool fagNrRzFieldSpecified;
        
        private FagDetailZuordnungen zuordnungenField;

        private IDataObject _parent;

        private FagDetail _clone;
        private AktionTyp _action;

        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.None, ShortHandExpression="NUMKURZ", DeId="466", Description="Datenelement 466")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        [DataelementAttribute(466, "Torderel.Inst.Contract.V1_0")]
        public byte KategorieFachgericht {
            get {
                return this.kategorieFachgerichtField;
            }
            set {
                if ((value != KategorieFachgericht)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.kategorieFachgerichtField = value;
                    NotifyPropertyChanged("KategorieFachgericht");
                }
                this.KategorieFachgerichtSpecified = true;
            }
        }
        
        [XmlIgnore]
        public bool KategorieFachgerichtSpecified {
            get {
                return this.kategorieFachgerichtFieldSpecified;
            }
            set {
                this.kategorieFachgerichtFieldSpecified = value;
            }
        }
        
        [SddFieldInfoAttribute(Style=SddFieldStyleEnum.None, ShortHandExpression="ID10", DeId="1826", Description="Datenelement 1826")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        [DataelementAttribute(1826, "Torderel.Inst.Contract.V1_0")]
        public ulong FagNrRz {
            get {
                return this.fagNrRzField;
            }
            set {
                if ((value != FagNrRz)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.fagNrRzField = value;
                    NotifyPropertyChanged("FagNrRz");
                }
                this.FagNrRzSpecified = true;
            }
        }
        
        [XmlIgnore]
        public bool FagNrRzSpecified {
            get {
                return this.fagNrRzFieldSpecified;
            }
            set {
                this.fagNrRzFieldSpecified = value;
            }
        }
        
        public FagDetailZuordnungen Zuordnungen {
            get {
                return this.zuordnungenField;
            }
            set {
                this.zuordnungenField = value;
                if ((value != null)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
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

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged.Invoke(this, new PropertyChangedEventArgs(info));
            }
        }
        public virtual IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }

        public virtual void AddCollection(string key, IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }

        public virtual object Clone() {
            if (_clone == null) {
                return SddHelper.Clone(this);
            }
            return _clone;
        }

        public virtual void BeginEdit() {
            if (_clone == null) {
                _clone = (FagDetail)this.Clone();
                _action = SddHelper.GetAction(this);
                if (_action != null) {
                    _action = (AktionTyp)_action.Clone();
                }
            }
        }

        public virtual void EndEdit() {
            _clone = null;
            _action = null;
        }

        public virtual void CancelEdit() {
            if (_clone == null) {
                return;
            }
            SddHelper.Copy(_clone, this);
            _clone = null;
            this.ManageObjectState(AktionArt.Aendern, true);
            if (_action != null) {
                if (_action.Typ == AktionArt.Aendern) {
                    ((AktionTypCollection)(this.GetCollection(typeof(AktionTyp).ToString()))).Add(_action);
                }
                _action = null;
            }
        }

        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }

        public virtual void Delete() {
            IList dataObjectCollection = this.GetCollection("Torderel.Inst.Contract.V1_0.FagDetail");
            if ((dataObjectCollection != null)) {
                dataObjectCollection.Remove(this);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [Serializable()]
    [DesignerCategoryAttribute("code")]
    [ValidationKeyAttribute("Torderel.Inst.Contract.FagDetailZuordnungen")]
    [TypeDescriptionProviderAttribute(typeof(SddHyperTypeDescriptionProvider))]
    [XmlType(AnonymousType=true, Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.FagDetailZuordnungen")]
    
    [XmlSerializerAssemblyAttribute()]
    public class FagDetailZuordnungen : System.ComponentModel.INotifyPropertyChanged, IDataObject {
        
        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();
        
        private FagDetailZuordnungenLandesgericht landesgerichtField;
        
        private FagDetailZuordnungenBundesgericht bundesgerichtField;

        private IDataObject _parent;

        public FagDetailZuordnungenLandesgericht Landesgericht {
            get {
                return this.landesgerichtField;
            }
            set {
                this.landesgerichtField = value;
                if ((value != null)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        public FagDetailZuordnungenBundesgericht Bundesgericht {
            get {
                return this.bundesgerichtField;
            }
            set {
                this.bundesgerichtField = value;
                if ((value != null)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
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
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged.Invoke(this, new PropertyChangedEventArgs(info));
            }
        }
        
        public virtual IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
    }
}

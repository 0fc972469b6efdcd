namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2 {
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.AdresseTyp")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(global::Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKey("Torderel.PFT.DataModelSdd.Contract.Core.AdresseTyp")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    public class AdresseTyp : object, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, System.ComponentModel.IEditableObject, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {
        
        private string artField;
        
        private string itemField;

        private ItemChoiceType itemElementNameField;
        
        private string pLZField;
        
        private string ortField;
        
        private string landField;
        
        private System.Guid idField;
        
        private System.DateTime aenderungsTimestampField;

        private bool aenderungsTimestampFieldSpecified;
        
        private uint verwendungsanzahlField;

        private bool verwendungsanzahlFieldSpecified;
        
        private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        private AdresseTyp _clone;

        /// <summary>
        /// Datenelement 1390
        /// </summary>
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="ADRESSAR", DeId="1390", Description="Datenelement 1390", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.DE)]
        [Torderel.Framework.Dataelements.Dataelement(1390,"Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Art {
            get {
                return this.artField;
            }
            set {
                if ((value != this.Art)) {
                    this.ManageObjectState(AktionArt.Aendern,false);
                    this.artField = value;
                    this.NotifyPropertyChanged("Art");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Postfach", IsNullable=true, Type=typeof(string))]
        [System.Xml.Serialization.XmlElementAttribute("Strasse", IsNullable=true, Type=typeof(string))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                if ((value != this.Item)) {
                    this.ManageObjectState(AktionArt.Aendern,false);
                    this.itemField = value;
                    this.NotifyPropertyChanged("Item");
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        /// <summary>
        /// Datenelement 2711
        /// </summary>
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="PLZ_INT", DeId="2711", Description="Datenelement 2711", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Datenelement)]
        [Torderel.Framework.Dataelements.Dataelement(2711,"Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ComponentModel.TypeConverter(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string PLZ {
            get {
                return this.pLZField;
            }
            set {
                if ((value != this.PLZ)) {
                    this.ManageObjectState(AktionArt.Aendern,false);
                    this.pLZField = value;
                    this.NotifyPropertyChanged("PLZ");
                }
            }
        }
        
        /// <summary>
        /// Datenelement 2330
        /// </summary>
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="ORT_IN", DeId="2330", Description="Datenelement 2330", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Datenelement)]
        [Torderel.Framework.Dataelements.Dataelement(2330,"Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ComponentModel.TypeConverter(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Ort {
            get {
                return this.ortField;
            }
            set {
                if ((value != this.Ort)) {
                    this.ManageObjectState(AktionArt.Aendern,false);
                    this.ortField = value;
                    this.NotifyPropertyChanged("Ort");
                }
            }
        }
        
        /// <summary>
        /// Datenelement 2119
        /// </summary>
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="NATISO", DeId="2119", Description="Datenelement 2119", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Datenelement)]
        [Torderel.Framework.Dataelements.Dataelement(2119,"Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [System.ComponentModel.TypeConverter(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Land {
            get {
                return this.landField;
            }
            set {
                if ((value != this.Land)) {
                    this.ManageObjectState(AktionArt.Aendern,false);
                    this.landField = value;
                    this.NotifyPropertyChanged("Land");
                }
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return (ID != System.Guid.Empty);
            }
            set {
            }
        }
        
        /// <summary>
        /// Datenelement 2358
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.DE)]
        [Torderel.Framework.Dataelements.Dataelement(2358,"Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        public System.Guid ID {
            get {
                return this.idField;
            }
            set {
                if ((value != this.ID)) {
                    this.ManageObjectState(AktionArt.Aendern,false);
                    this.idField = value;
                    this.NotifyPropertyChanged("ID");
                }
                this.IDSpecified = true;
            }
        }
        
        /// <summary>
        /// Datenelement 692
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="TIME_S", DeId="692", Description="Datenelement 692", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Datenelement)]
        [Torderel.Framework.Dataelements.Dataelement(692,"Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.DateTime AenderungsTimestamp {
            get {
                return this.aenderungsTimestampField;
            }
            set {
                if ((value != this.AenderungsTimestamp)) {
                    this.ManageObjectState(AktionArt.Aendern,false);
                    this.aenderungsTimestampField = value;
                    this.NotifyPropertyChanged("AenderungsTimestamp");
                }
                this.AenderungsTimestampSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AenderungsTimestampSpecified {
            get {
                return this.aenderungsTimestampFieldSpecified;
            }
            set {
                this.aenderungsTimestampFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Datenelement 243
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="IDNR", DeId="243", Description="Datenelement 243", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Datenelement)]
        [Torderel.Framework.Dataelements.Dataelement(243,"Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public uint Verwendungsanzahl {
            get {
                return this.verwendungsanzahlField;
            }
            set {
                if ((value != this.Verwendungsanzahl)) {
                    this.ManageObjectState(AktionArt.Aendern,false);
                    this.verwendungsanzahlField = value;
                    this.NotifyPropertyChanged("Verwendungsanzahl");
                }
                this.VerwendungsanzahlSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VerwendungsanzahlSpecified {
            get {
                return this.verwendungsanzahlFieldSpecified;
            }
            set {
                this.verwendungsanzahlFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Datenelement 39
        /// </summary>
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="PF", DeId="39", Description="Datenelement 39", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Datenelement)]
        [Torderel.Framework.Dataelements.Dataelement(39,"Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.TypeConverter(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Postfach {
            get {
                if (((this.Item != null) 
                            && (typeof(string) == this.Item.GetType())
                            && (this.ItemElementName == ItemChoiceType.Postfach))) {
                    return this.Item;
                }
                else {
                    return null;
                }
            }
            set {
                if ((value != this.Postfach)) {
                    this.ManageObjectState(AktionArt.Aendern,false);
                    this.Item = value;
                    this.ItemElementName = ItemChoiceType.Postfach;
                    this.NotifyPropertyChanged("Postfach");
                }
            }
        }
        
        /// <summary>
        /// Datenelement 2367
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="STR_IN", DeId="2367", Description="Datenelement 2367", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Datenelement)]
        [Torderel.Framework.Dataelements.Dataelement(2367,"Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Strasse {
            get {
                if (((this.Item != null) 
                            && (typeof(string) == this.Item.GetType())
                            && (this.ItemElementName == ItemChoiceType.Strasse))) {
                    return this.Item;
                }
                else {
                    return null;
                }
            }
            set {
                if ((value != this.Strasse)) {
                    this.ManageObjectState(AktionArt.Aendern,false);
                    this.Item = value;
                    this.ItemElementName = ItemChoiceType.Strasse;
                    this.NotifyPropertyChanged("Strasse");
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new global::System.Collections.Generic.Dictionary<string, System.Collections.IList>();

        public AdresseTyp() {
            this.artField = "STR";
        }
        
        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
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
                this._clone = ((AdresseTyp)(this.Clone()));
            }
        }
        
        public virtual void EndEdit() {
            this._clone = null;
        }
        
        public virtual void CancelEdit() {
            SddHelper.Copy(this._clone, this);
            _clone = null;
            this.ManageObjectState(AktionArt.Aendern, true);
        }
        
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
        
        public virtual void Delete() {
            System.Collections.IList l = this.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.AdresseTyp");
            if ((l != null)) {
                l.Remove(this);
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.DummyType")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(global::Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKey("Torderel.PFT.DataModelSdd.Contract.Core.DummyType")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    public class DummyType : object, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, System.ComponentModel.IEditableObject, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {
        
        private string dummyField;
        
        private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        private DummyType _clone;

        public string Dummy {
            get {
                return this.dummyField;
            }
            set {
                if ((value != this.Dummy)) {
                    this.ManageObjectState(AktionArt.Aendern,false);
                    this.dummyField = value;
                    this.NotifyPropertyChanged("Dummy");
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new global::System.Collections.Generic.Dictionary<string, System.Collections.IList>();

        public DummyType() {
        }
        
        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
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
                this._clone = ((DummyType)(this.Clone()));
            }
        }
        
        public virtual void EndEdit() {
            this._clone = null;
        }
        
        public virtual void CancelEdit() {
            SddHelper.Copy(this._clone, this);
            _clone = null;
            this.ManageObjectState(AktionArt.Aendern, true);
        }
        
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
        
        public virtual void Delete() {
            System.Collections.IList l = this.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.DummyType");
            if ((l != null)) {
                l.Remove(this);
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.VersicherungsTyp")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(global::Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKey("Torderel.PFT.DataModelSdd.Contract.Core.VersicherungsTyp")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    public class VersicherungsTyp : object, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, System.ComponentModel.IEditableObject, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {
        
        private System.Nullable<byte> artField;

        private bool artFieldSpecified;
        
        private string nummerField;
        
        private object itemField;
        
        private System.Guid idField;
        
        private System.DateTime aenderungsTimestampField;

        private bool aenderungsTimestampFieldSpecified;
        
        private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        private VersicherungsTyp _clone;

        /// <summary>
        /// Datenelement 2775
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="VERSART", DeId="2775", Description="Datenelement 2775", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Datenelement)]
        [Torderel.Framework.Dataelements.Dataelement(2775,"Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.Nullable<byte> Art {
            get {
                return this.artField;
            }
            set {
                if (((this.artField.GetValueOrDefault() != value.GetValueOrDefault()) 
                            || (this.artField.HasValue != value.HasValue))) {
                    this.ManageObjectState(AktionArt.Aendern,false);
                    this.artField = value;
                    this.NotifyPropertyChanged("Art");
                }
                this.ArtSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ArtSpecified {
            get {
                return this.artFieldSpecified;
            }
            set {
                this.artFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Datenelement 575
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="BEZ60", DeId="575", Description="Datenelement 575", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Datenelement)]
        [Torderel.Framework.Dataelements.Dataelement(575,"Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Nummer {
            get {
                return this.nummerField;
            }
            set {
                if ((value != this.Nummer)) {
                    this.ManageObjectState(AktionArt.Aendern,false);
                    this.nummerField = value;
                    this.NotifyPropertyChanged("Nummer");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Dummy", typeof(DummyType))]
        [System.Xml.Serialization.XmlElementAttribute("Schadensversicherung", typeof(VersicherungsTypSchadensversicherung))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                if ((value != this.Item)) {
                    this.ManageObjectState(AktionArt.Aendern,false);
                    this.itemField = value;
                    if (((value != null) && (typeof(DummyType) == value.GetType()))) {
                        ((DummyType)(value)).Parent = this;
                    }
                    if (((value != null) && (typeof(VersicherungsTypSchadensversicherung) == value.GetType()))) {
                        ((VersicherungsTypSchadensversicherung)(value)).Parent = this;
                    }
                    this.NotifyPropertyChanged("Item");
                }
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return (ID != System.Guid.Empty);
            }
            set {
            }
        }
        
        /// <summary>
        /// Datenelement 2358
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.DE)]
        [Torderel.Framework.Dataelements.Dataelement(2358,"Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        public System.Guid ID {
            get {
                return this.idField;
            }
            set {
                if ((value != this.ID)) {
                    this.ManageObjectState(AktionArt.Aendern,false);
                    this.idField = value;
                    this.NotifyPropertyChanged("ID");
                }
                this.IDSpecified = true;
            }
        }
        
        /// <summary>
        /// Datenelement 692
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="TIME_S", DeId="692", Description="Datenelement 692", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Datenelement)]
        [Torderel.Framework.Dataelements.Dataelement(692,"Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.DateTime AenderungsTimestamp {
            get {
                return this.aenderungsTimestampField;
            }
            set {
                if ((value != this.AenderungsTimestamp)) {
                    this.ManageObjectState(AktionArt.Aendern,false);
                    this.aenderungsTimestampField = value;
                    this.NotifyPropertyChanged("AenderungsTimestamp");
                }
                this.AenderungsTimestampSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AenderungsTimestampSpecified {
            get {
                return this.aenderungsTimestampFieldSpecified;
            }
            set {
                this.aenderungsTimestampFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DummyType Dummy {
            get {
                if (((this.Item != null) 
                            && (typeof(DummyType) == this.Item.GetType()))) {
                    return ((DummyType)(this.Item));
                }
                else {
                    return null;
                }
            }
            set {
                this.Item = value;
                if ((value != null)) {
                    this.ManageObjectState(AktionArt.Aendern,false);
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public VersicherungsTypSchadensversicherung Schadensversicherung {
            get {
                if (((this.Item != null) 
                            && (typeof(VersicherungsTypSchadensversicherung) == this.Item.GetType()))) {
                    return ((VersicherungsTypSchadensversicherung)(this.Item));
                }
                else {
                    return null;
                }
            }
            set {
                this.Item = value;
                if ((value != null)) {
                    this.ManageObjectState(AktionArt.Aendern,false);
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new global::System.Collections.Generic.Dictionary<string, System.Collections.IList>();

        public VersicherungsTyp() {
        }
        
        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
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
                this._clone = ((VersicherungsTyp)(this.Clone()));
            }
        }
        
        public virtual void EndEdit() {
            this._clone = null;
        }
        
        public virtual void CancelEdit() {
            SddHelper.Copy(this._clone, this);
            _clone = null;
            this.ManageObjectState(AktionArt.Aendern, true);
        }
        
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
        
        public virtual void Delete() {
            System.Collections.IList l = this.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.VersicherungsTyp");
            if ((l != null)) {
                l.Remove(this);
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.VersicherungsTypSchadensversicherung")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(global::Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKey("Torderel.PFT.DataModelSdd.Contract.Core.VersicherungsTypSchadensversicherung")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    public class VersicherungsTypSchadensversicherung : object, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Guid idField;
        
        private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return (ID != System.Guid.Empty);
            }
            set {
            }
        }
        
        /// <summary>
        /// Datenelement 2358
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.DE)]
        [Torderel.Framework.Dataelements.Dataelement(2358,"Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        public System.Guid ID {
            get {
                return this.idField;
            }
            set {
                if ((value != this.ID)) {
                    this.ManageObjectState(AktionArt.Aendern,false);
                    this.idField = value;
                    this.NotifyPropertyChanged("ID");
                }
                this.IDSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsSchadensversicherungDefined {
            get {
                return (ID != System.Guid.Empty);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new global::System.Collections.Generic.Dictionary<string, System.Collections.IList>();

        public SchadensversicherungsTyp GetSchadensversicherungByID() {
            if ((this.ID == System.Guid.Empty)) {
                return null;
            }
            if ((this.Parent == null)) {
                return null;
            }
            return ((SchadensversicherungsTypCollection)(this.Parent.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.SchadensversicherungsTyp"))).GetByID(this.ID);
        }
        
        public VersicherungsTypSchadensversicherung() {
        }
        
        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
    }
}

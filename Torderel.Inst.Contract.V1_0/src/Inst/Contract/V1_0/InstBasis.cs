namespace Torderel.Inst.Contract.V1_0
{
    [System.Serializable]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Zusatzversorgungskasse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Institution))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Versorgungswerk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SchadensversicherungNiederlassung))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Schadensversicherung))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Staatsanwaltschaft))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oberfinanzdirektion))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Landesverband))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Krankenkassegeschaeftsstelle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Krankenkasse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IndividuelleAnschrift))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Ihk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Gemeinde))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Finanzamt))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Gericht))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrdentlichesGericht))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Fachgericht))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BerufsstaendischeOrganisation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BerufsgenossenschaftNiederlassung))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Berufsgenossenschaft))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Kreditinstitutfiliale))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Kreditinstitut))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Firmenbuchgericht))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Arbeitsagentur))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnnehmendeStelle))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.InstBasis")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKey("Torderel.Inst.Contract.InstBasis")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class InstBasis : System.ComponentModel.INotifyPropertyChanged, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ICloneable, System.ComponentModel.IEditableObject, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {
        
        private System.DateTime aenderungsdatumField;
        private bool aenderungsdatumFieldSpecified;
        private string kennzeichenLoeschungField;
        private string kennzeichenAnlageField;
        private byte kennzeichenPflegeField;
        private bool kennzeichenPflegeFieldSpecified;
        private System.DateTime timestampField;
        private bool timestampFieldSpecified;
        private AdresseCollection adressenField;
        private KommunikationCollection kommunikationsinfosField;
        private string instIDField;
        private int __State__Field;
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        private InstBasis _clone;
        private AktionTyp _action;
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="TIME_S", DeId="692", Description="Datenelement 692")]
        [Torderel.Framework.Dataelements.Dataelement(692, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.DateTime Aenderungsdatum {
            get {
                return this.aenderungsdatumField;
            }
            set {
                if ((value != this.Aenderungsdatum)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.aenderungsdatumField = value;
                    this.NotifyPropertyChanged("Aenderungsdatum");
                }
                if (((value == System.DateTime.MinValue) 
                            || (value == System.DateTime.MaxValue))) {
                    this.AenderungsdatumSpecified = false;
                    return;
                }
                this.AenderungsdatumSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AenderungsdatumSpecified {
            get {
                return this.aenderungsdatumFieldSpecified;
            }
            set {
                this.aenderungsdatumFieldSpecified = value;
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Overwrite, ShortHandExpression="LOESCHKZ", DeId="1433", Description="Datenelement 1433")]
        [Torderel.Framework.Dataelements.Dataelement(1433, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string KennzeichenLoeschung {
            get {
                return this.kennzeichenLoeschungField;
            }
            set {
                if ((value != this.KennzeichenLoeschung)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.kennzeichenLoeschungField = value;
                    this.NotifyPropertyChanged("KennzeichenLoeschung");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="KZHERKU", DeId="2312", Description="Datenelement 2312")]
        [Torderel.Framework.Dataelements.Dataelement(2312, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string KennzeichenAnlage {
            get {
                return this.kennzeichenAnlageField;
            }
            set {
                if ((value != this.KennzeichenAnlage)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.kennzeichenAnlageField = value;
                    this.NotifyPropertyChanged("KennzeichenAnlage");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="KZVORH", DeId="440", Description="Datenelement 440")]
        [Torderel.Framework.Dataelements.Dataelement(440, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte KennzeichenPflege {
            get {
                return this.kennzeichenPflegeField;
            }
            set {
                if ((value != this.KennzeichenPflege)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.kennzeichenPflegeField = value;
                    this.NotifyPropertyChanged("KennzeichenPflege");
                }
                this.KennzeichenPflegeSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KennzeichenPflegeSpecified {
            get {
                return this.kennzeichenPflegeFieldSpecified;
            }
            set {
                this.kennzeichenPflegeFieldSpecified = value;
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="TIME_S", DeId="692", Description="Datenelement 692")]
        [Torderel.Framework.Dataelements.Dataelement(692, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.DateTime Timestamp {
            get {
                return this.timestampField;
            }
            set {
                if ((value != this.Timestamp)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.timestampField = value;
                    this.NotifyPropertyChanged("Timestamp");
                }
                if (((value == System.DateTime.MinValue) 
                            || (value == System.DateTime.MaxValue))) {
                    this.TimestampSpecified = false;
                    return;
                }
                this.TimestampSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimestampSpecified {
            get {
                return this.timestampFieldSpecified;
            }
            set {
                this.timestampFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Adresse", IsNullable=false)]
        public AdresseCollection Adressen {
            get {
                return this.adressenField;
            }
            set {
                this.adressenField = value;
                if ((value != null)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.adressenField.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Kommunikationsinfo", IsNullable=false)]
        public KommunikationCollection Kommunikationsinfos {
            get {
                return this.kommunikationsinfosField;
            }
            set {
                this.kommunikationsinfosField = value;
                if ((value != null)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.kommunikationsinfosField.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Overwrite, ShortHandExpression="INSTNR", DeId="2082", Description="Datenelement 2082")]
        [Torderel.Framework.Dataelements.Dataelement(2082, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string InstID {
            get {
                return this.instIDField;
            }
            set {
                if ((value != this.InstID)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.instIDField = value;
                    this.NotifyPropertyChanged("InstID");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int __State__ {
            get {
                return this.__State__Field;
            }
            set {
                if ((value != this.__State__)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.__State__Field = value;
                    this.NotifyPropertyChanged("__State__");
                }
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }

        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }

        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }

        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((collectionDictionary.ContainsKey(key) == false)) {
            	collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual System.Object Clone() {
            if ((_clone == null)) {
                return SddHelper.Clone(this);
            }
            else {
                return _clone;
            }
        }

        public virtual void BeginEdit() {
            if ((_clone == null)) {
                _clone = (InstBasis)this.Clone();
                _action = SddHelper.GetAction(this);
                if ((_action != null)) {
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
            ManageObjectState(AktionArt.Aendern, true);
            if ((_action != null)) {
                if ((_action.Typ == AktionArt.Aendern)) {
                    ((AktionTypCollection)(GetCollection(typeof(AktionTyp).ToString()))).Add(_action);
                }
                _action = null;
            }
        }

        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }

        public void ManageObjectState(AktionArt typ) {
            this.ManageObjectState(typ, false);
        }

        public virtual void Delete() {
            System.Collections.IList list = this.GetCollection("Torderel.Inst.Contract.V1_0.InstBasis");
            if ((list != null)) {
                list.Remove(this);
            }
        }
    }
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.Zusatzversorgungskasse")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKey("Torderel.Inst.Contract.Zusatzversorgungskasse")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class Zusatzversorgungskasse : InstBasis, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, System.ComponentModel.IEditableObject, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {
        
        private uint rZIDField;
        private bool rZIDFieldSpecified;
        private BankverbindungZvkCollection bankverbindungenField;
        private string titelField;
        private string bezeichnung1Field;
        private string bezeichnung2Field;
        private string bezeichnung3Field;
        private string bezeichnung4Field;
        private ZvkDetail detailsField;
        private ulong nummerField;
        private string landField;
        private Zusatzversorgungskasse _clone;
        private AktionTyp _action;
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="IDNR", DeId="243", Description="Datenelement 243")]
        [Torderel.Framework.Dataelements.Dataelement(243, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public uint RZID {
            get {
                return this.rZIDField;
            }
            set {
                if ((value != this.RZID)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.rZIDField = value;
                    this.NotifyPropertyChanged("RZID");
                }
                this.RZIDSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RZIDSpecified {
            get {
                return this.rZIDFieldSpecified;
            }
            set {
                this.rZIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("BankverbindungZvk", IsNullable=false)]
        public BankverbindungZvkCollection Bankverbindungen {
            get {
                return this.bankverbindungenField;
            }
            set {
                this.bankverbindungenField = value;
                if ((value != null)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bankverbindungenField.Parent = this;
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="INSTTIT", DeId="1401", Description="Datenelement 1401")]
        [Torderel.Framework.Dataelements.Dataelement(1401, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Titel {
            get {
                return this.titelField;
            }
            set {
                if ((value != this.Titel)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.titelField = value;
                    this.NotifyPropertyChanged("Titel");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
        [Torderel.Framework.Dataelements.Dataelement(459, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Bezeichnung1 {
            get {
                return this.bezeichnung1Field;
            }
            set {
                if ((value != this.Bezeichnung1)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung1Field = value;
                    this.NotifyPropertyChanged("Bezeichnung1");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
        [Torderel.Framework.Dataelements.Dataelement(459, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Bezeichnung2 {
            get {
                return this.bezeichnung2Field;
            }
            set {
                if ((value != this.Bezeichnung2)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung2Field = value;
                    this.NotifyPropertyChanged("Bezeichnung2");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
        [Torderel.Framework.Dataelements.Dataelement(459, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Bezeichnung3 {
            get {
                return this.bezeichnung3Field;
            }
            set {
                if ((value != this.Bezeichnung3)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung3Field = value;
                    this.NotifyPropertyChanged("Bezeichnung3");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
        [Torderel.Framework.Dataelements.Dataelement(459, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Bezeichnung4 {
            get {
                return this.bezeichnung4Field;
            }
            set {
                if ((value != this.Bezeichnung4)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung4Field = value;
                    this.NotifyPropertyChanged("Bezeichnung4");
                }
            }
        }
        
        public ZvkDetail Details {
            get {
                return this.detailsField;
            }
            set {
                this.detailsField = value;
                if ((value != null)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.detailsField.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Overwrite, ShortHandExpression="ZVK_NR_INT", DeId="2715", Description="Datenelement 2715")]
        [Torderel.Framework.Dataelements.Dataelement(2715, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public ulong Nummer {
            get {
                return this.nummerField;
            }
            set {
                if ((value != this.Nummer)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.nummerField = value;
                    this.NotifyPropertyChanged("Nummer");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Overwrite, ShortHandExpression="NATISO", DeId="2119", Description="Datenelement 2119")]
        [Torderel.Framework.Dataelements.Dataelement(2119, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Land {
            get {
                return this.landField;
            }
            set {
                if ((value != this.Land)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.landField = value;
                    this.NotifyPropertyChanged("Land");
                }
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public override Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return base.Parent;
            }
            set {
                base.Parent = value;
            }
        }

        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        public override void NotifyPropertyChanged(string info) {
            base.NotifyPropertyChanged(info);
        }

        public override System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }

        public override void AddCollection(string key, System.Collections.IList collection) {
            if ((collectionDictionary.ContainsKey(key) == false)) {
            	collectionDictionary.Add(key, collection);
            }
        }
        
        public override System.Object Clone() {
            if ((_clone == null)) {
                return SddHelper.Clone(this);
            }
            else {
                return _clone;
            }
        }

        public override void BeginEdit() {
            if ((_clone == null)) {
                _clone = (Zusatzversorgungskasse)this.Clone();
                _action = SddHelper.GetAction(this);
                if ((_action != null)) {
                    _action = (AktionTyp)_action.Clone();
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
            SddHelper.Copy(_clone, this);
            _clone = null;
            ManageObjectState(AktionArt.Aendern, true);
            if ((_action != null)) {
                if ((_action.Typ == AktionArt.Aendern)) {
                    ((AktionTypCollection)(GetCollection(typeof(AktionTyp).ToString()))).Add(_action);
                }
                _action = null;
            }
        }

        public override void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }

        public override void Delete() {
            System.Collections.IList list = this.GetCollection("Torderel.Inst.Contract.V1_0.Zusatzversorgungskasse");
            if ((list != null)) {
                list.Remove(this);
            }
        }
    }
    
    [System.Serializable]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Versorgungswerk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SchadensversicherungNiederlassung))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Schadensversicherung))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Staatsanwaltschaft))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Oberfinanzdirektion))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Landesverband))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Krankenkassegeschaeftsstelle))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Krankenkasse))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IndividuelleAnschrift))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Ihk))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Gemeinde))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Finanzamt))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Gericht))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(OrdentlichesGericht))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Fachgericht))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BerufsstaendischeOrganisation))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BerufsgenossenschaftNiederlassung))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Berufsgenossenschaft))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Kreditinstitutfiliale))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Kreditinstitut))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Firmenbuchgericht))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Arbeitsagentur))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnnehmendeStelle))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.Institution")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKey("Torderel.Inst.Contract.Institution")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class Institution : InstBasis, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, System.ComponentModel.IEditableObject, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {
        
        private uint rZIDField;
        private bool rZIDFieldSpecified;
        private BankverbindungCollection bankverbindungenField;
        private Institution _clone;
        private AktionTyp _action;
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression="IDNR", DeId="243", Description="Datenelement 243")]
        [Torderel.Framework.Dataelements.Dataelement(243, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public uint RZID {
            get {
                return this.rZIDField;
            }
            set {
                if ((value != this.RZID)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.rZIDField = value;
                    this.NotifyPropertyChanged("RZID");
                }
                this.RZIDSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RZIDSpecified {
            get {
                return this.rZIDFieldSpecified;
            }
            set {
                this.rZIDFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Bankverbindung", IsNullable=false)]
        public BankverbindungCollection Bankverbindungen {
            get {
                return this.bankverbindungenField;
            }
            set {
                this.bankverbindungenField = value;
                if ((value != null)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bankverbindungenField.Parent = this;
                }
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public override Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return base.Parent;
            }
            set {
                base.Parent = value;
            }
        }

        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        public override void NotifyPropertyChanged(string info) {
            base.NotifyPropertyChanged(info);
        }

        public override System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }

        public override void AddCollection(string key, System.Collections.IList collection) {
            if ((collectionDictionary.ContainsKey(key) == false)) {
            	collectionDictionary.Add(key, collection);
            }
        }
        
        public override System.Object Clone() {
            if ((_clone == null)) {
                return SddHelper.Clone(this);
            }
            else {
                return _clone;
            }
        }

        public override void BeginEdit() {
            if ((_clone == null)) {
                _clone = (Institution)this.Clone();
                _action = SddHelper.GetAction(this);
                if ((_action != null)) {
                    _action = (AktionTyp)_action.Clone();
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
            SddHelper.Copy(_clone, this);
            _clone = null;
            ManageObjectState(AktionArt.Aendern, true);
            if ((_action != null)) {
                if ((_action.Typ == AktionArt.Aendern)) {
                    ((AktionTypCollection)(GetCollection(typeof(AktionTyp).ToString()))).Add(_action);
                }
                _action = null;
            }
        }

        public override void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }

        public override void Delete() {
            System.Collections.IList list = this.GetCollection("Torderel.Inst.Contract.V1_0.Institution");
            if ((list != null)) {
                list.Remove(this);
            }
        }
    }
}

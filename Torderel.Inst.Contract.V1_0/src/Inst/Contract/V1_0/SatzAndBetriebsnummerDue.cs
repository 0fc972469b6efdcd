#pragma warning disable 1591

namespace Torderel.Inst.Contract.V1_0 {
    // XmlSerializer can only write or read a subclass through a Satz-typed member if that subclass
    // is listed here. A subtype missing from this list fails to serialize when it is held as a
    // Satz.
    [global::System.Xml.Serialization.XmlInclude(typeof(global::Torderel.Inst.Contract.V1_0.BeitragssatzZvk))]
    [global::System.Xml.Serialization.XmlInclude(typeof(global::Torderel.Inst.Contract.V1_0.BetriebsnummerDue))]
    [global::System.Xml.Serialization.XmlInclude(typeof(global::Torderel.Inst.Contract.V1_0.FremdBgZulaessigSatz))]
    [global::System.Xml.Serialization.XmlInclude(typeof(global::Torderel.Inst.Contract.V1_0.PruefungenAnlage19Satz))]
    [global::System.Xml.Serialization.XmlInclude(typeof(global::Torderel.Inst.Contract.V1_0.StrukturschluesselSatz))]
    [global::System.Xml.Serialization.XmlInclude(typeof(global::Torderel.Inst.Contract.V1_0.MindestverdienstSatz))]
    [global::System.Xml.Serialization.XmlInclude(typeof(global::Torderel.Inst.Contract.V1_0.UmeSatzIntern))]
    [global::System.Xml.Serialization.XmlInclude(typeof(global::Torderel.Inst.Contract.V1_0.UmeSatz))]
    [global::System.Xml.Serialization.XmlInclude(typeof(global::Torderel.Inst.Contract.V1_0.Erstattungssatz))]
    [global::System.Xml.Serialization.XmlInclude(typeof(global::Torderel.Inst.Contract.V1_0.Umlagesatz))]
    [global::System.Xml.Serialization.XmlInclude(typeof(global::Torderel.Inst.Contract.V1_0.Beitragssatz))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [global::System.SerializableAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.Satz")]
    [global::System.ComponentModel.TypeDescriptionProviderAttribute(typeof(global::Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [global::Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.Satz")]
    [global::System.Xml.Serialization.XmlSerializerAssemblyAttribute]
    public class Satz : global::System.ComponentModel.INotifyPropertyChanged, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, global::System.ICloneable, global::System.ComponentModel.IEditableObject, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {
        // GueltigAb and KennzeichenAnlage have no Specified flag. A null string is simply left out
        // of the XML.
        private string gueltigAbField;
        
        private string kennzeichenAnlageField;
        
        private byte kennzeichenPflegeField;
        
        // XmlSerializer pairs this flag with KennzeichenPflege by the "Specified" name pattern.
        // The flag starts false, so a freshly created record omits the element.
        private bool kennzeichenPflegeFieldSpecified;
        
        private System.DateTime timestampField;
        
        private bool timestampFieldSpecified;
        
        private ushort reihenfolgeField;
        
        private int __State__Field;
        
        private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        // BetriebsnummerDue overrides every edit method without calling the base ones and keeps
        // its own private fields, so these stay unused for it.
        private Satz _clone = null;
        
        private AktionTyp _action = null;
        
        private global::System.Collections.Generic.Dictionary<string, global::System.Collections.IList> collectionDictionary = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.IList>();
        
        // This is kept as a string in the xs:gYearMonth form, year and month only. The setter does
        // not check the format.
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="gYearMonth")]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Date,ShortHandExpression="MONJAHR",DeId="398",Description="Datenelement 398")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(398, "Torderel.Inst.Contract.V1_0")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string GueltigAb {
            get {
                return this.gueltigAbField;
            }
            set {
                // Assigning an equal value records no change action and raises no event.
                // ManageObjectState runs before the field is written, so it still sees the old
                // value. A null and an empty string count as different.
                if ((value != this.GueltigAb)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.gueltigAbField = value;
                    this.NotifyPropertyChanged("GueltigAb");
                }
            }
        }
        
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Numeric,ShortHandExpression="KZHERKU",DeId="2312",Description="Datenelement 2312")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2312, "Torderel.Inst.Contract.V1_0")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string KennzeichenAnlage {
            get {
                return this.kennzeichenAnlageField;
            }
            set {
                if ((value != this.KennzeichenAnlage)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.kennzeichenAnlageField = value;
                    this.NotifyPropertyChanged("KennzeichenAnlage");
                }
            }
        }
        
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Numeric,ShortHandExpression="KZVORH",DeId="440",Description="Datenelement 440")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(440, "Torderel.Inst.Contract.V1_0")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte KennzeichenPflege {
            get {
                return this.kennzeichenPflegeField;
            }
            set {
                if ((value != this.KennzeichenPflege)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.kennzeichenPflegeField = value;
                    this.NotifyPropertyChanged("KennzeichenPflege");
                }
                // The flag is set on every assignment, including an unchanged value or 0. Once
                // assigned, KennzeichenPflege is written to XML, and the setter never clears the
                // flag.
                this.KennzeichenPflegeSpecified = true;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KennzeichenPflegeSpecified {
            get {
                return this.kennzeichenPflegeFieldSpecified;
            }
            set {
                this.kennzeichenPflegeFieldSpecified = value;
            }
        }
        
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Numeric,ShortHandExpression="TIME_S",DeId="692",Description="Datenelement 692")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(692, "Torderel.Inst.Contract.V1_0")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.DateTime Timestamp {
            get {
                return this.timestampField;
            }
            set {
                if ((value != this.Timestamp)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.timestampField = value;
                    this.NotifyPropertyChanged("Timestamp");
                }
                // Both sentinel dates clear TimestampSpecified, so the element is left out of the
                // XML. Any other value sets it. This runs even when the value is unchanged, so
                // assigning MinValue again still clears the flag.
                if (((value == System.DateTime.MinValue) 
                            || (value == System.DateTime.MaxValue))) {
                    this.TimestampSpecified = false;
                } else {
                    this.TimestampSpecified = true;
                }
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimestampSpecified {
            get {
                return this.timestampFieldSpecified;
            }
            set {
                this.timestampFieldSpecified = value;
            }
        }
        
        // Reihenfolge and __State__ are written as XML attributes, not as elements.
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Date,ShortHandExpression="ID4",DeId="935",Description="Datenelement 935")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(935, "Torderel.Inst.Contract.V1_0")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public ushort Reihenfolge {
            get {
                return this.reihenfolgeField;
            }
            set {
                if ((value != this.Reihenfolge)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.reihenfolgeField = value;
                    this.NotifyPropertyChanged("Reihenfolge");
                }
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public int __State__ {
            get {
                return this.__State__Field;
            }
            set {
                // Setting __State__ is tracked as a change like any data field.
                if ((value != this.__State__)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.__State__Field = value;
                    this.NotifyPropertyChanged("__State__");
                }
            }
        }
        
        // Parent is not serialized and is hidden from property browsing.
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public virtual global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        
        public virtual global::System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, global::System.Collections.IList collection) {
            // The first collection registered under a key wins. Later registrations under the same
            // key are ignored, not replaced.
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        // While an edit is open, this returns the BeginEdit snapshot itself, not a new copy.
        // Changing the returned object changes what CancelEdit restores.
        public virtual object Clone() {
            if ((this._clone == null)) {
                return SddHelper.Clone(this);
            }
            return this._clone;
        }
        
        public virtual void BeginEdit() {
            // Only the first BeginEdit takes a snapshot. Nested calls keep it, so CancelEdit rolls
            // back to the state before the outermost BeginEdit. Clone runs while _clone is still
            // null, so SddHelper produces a fresh copy.
            if ((this._clone == null)) {
                this._clone = ((Satz)(this.Clone()));
                this._action = SddHelper.GetAction(this);
                if ((this._action != null)) {
                    // The action is stored as a copy, so CancelEdit can re-add it in the form it
                    // had when the edit began.
                    this._action = ((AktionTyp)(this._action.Clone()));
                }
            }
        }
        
        // This commits the edit by discarding the snapshot and the action copy. The object's
        // values and state are left as they are.
        public virtual void EndEdit() {
            this._clone = null;
            this._action = null;
        }
        
        public virtual void CancelEdit() {
            if (this._clone == null) {
                return;
            }
            SddHelper.Copy(this._clone, this);
            this._clone = null;
            // Values are restored first, then the change action is reverted with undo set to true.
            this.ManageObjectState(AktionArt.Aendern, true);
            if ((this._action != null)) {
                // Only a change action is put back. An action of any other type is dropped. The
                // collection under the AktionTyp full type name must be an AktionTypCollection, or
                // the cast throws.
                if ((this._action.Typ == AktionArt.Aendern)) {
                    ((AktionTypCollection)(this.GetCollection(typeof(AktionTyp).ToString()))).Add(this._action);
                }
                this._action = null;
            }
        }
        
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
        
        public virtual void Delete() {
            // The record removes itself from the collection keyed by its own full type name. Each
            // subclass uses its own key. When no collection is found, nothing happens.
            System.Collections.IList list = this.GetCollection("Torderel.Inst.Contract.V1_0.Satz");
            if ((list != null)) {
                list.Remove(this);
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [global::System.SerializableAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.BetriebsnummerDue")]
    [global::System.ComponentModel.TypeDescriptionProviderAttribute(typeof(global::Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [global::Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.BetriebsnummerDue")]
    [global::System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class BetriebsnummerDue : Satz, global::System.ComponentModel.INotifyPropertyChanged, global::System.ICloneable, global::System.ComponentModel.IEditableObject, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {
        private string betriebsnummerField;
        
        private BetriebsnummerDue _clone = null;
        
        private AktionTyp _action = null;
        
        /// <summary>
        /// This dictionary is separate from the one in Satz. Collections added through a
        /// BetriebsnummerDue go only here.
        /// </summary>
        private global::System.Collections.Generic.Dictionary<string, global::System.Collections.IList> collectionDictionary = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.IList>();
        
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Date,ShortHandExpression="BTRNR_DUE",DeId="2680",Description="Datenelement 2680")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2680, "Torderel.Inst.Contract.V1_0")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Betriebsnummer {
            get {
                return this.betriebsnummerField;
            }
            set {
                if ((value != this.Betriebsnummer)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.betriebsnummerField = value;
                    this.NotifyPropertyChanged("Betriebsnummer");
                }
            }
        }

        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public override global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return base.Parent;
            }
            set {
                base.Parent = value;
            }
        }

        /// <summary>
        /// This only forwards the call. The PropertyChanged event is declared in Satz.
        /// </summary>
        public override void NotifyPropertyChanged(string info) {
            base.NotifyPropertyChanged(info);
        }

        public override global::System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }

        public override void AddCollection(string key, global::System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        public override object Clone() {
            if ((this._clone == null)) {
                return SddHelper.Clone(this);
            }
            return this._clone;
        }

        public override void BeginEdit() {
            if ((this._clone == null)) {
                this._clone = ((BetriebsnummerDue)(this.Clone()));
                this._action = SddHelper.GetAction(this);
                if ((this._action != null)) {
                    this._action = ((AktionTyp)(this._action.Clone()));
                }
            }
        }

        public override void EndEdit() {
            this._clone = null;
            this._action = null;
        }

        public override void CancelEdit() {
            if (this._clone == null) {
                return;
            }
            SddHelper.Copy(this._clone, this);
            this._clone = null;
            this.ManageObjectState(AktionArt.Aendern, true);
            if ((this._action != null)) {
                if ((this._action.Typ == AktionArt.Aendern)) {
                    ((AktionTypCollection)(this.GetCollection(typeof(AktionTyp).ToString()))).Add(this._action);
                }
                this._action = null;
            }
        }

        public override void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }

        public override void Delete() {
            // The key is this class's own type name, not the Satz key.
            System.Collections.IList list = this.GetCollection("Torderel.Inst.Contract.V1_0.BetriebsnummerDue");
            if ((list != null)) {
                list.Remove(this);
            }
        }
    }
}

#pragma warning restore 1591

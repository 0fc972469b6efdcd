namespace Torderel.Inst.Contract.V1_0 {
    using System.Collections;

    using global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    
    
    /// <summary>
    /// Data object for one municipal trade-tax rate entry with its validity month, marker fields,
    /// timestamp and ordering attribute. It supports edit snapshots, undo and removal from its
    /// owning collection.
    /// </summary>
    [global::System.Serializable()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.Gewerbesteuersatz")]
    [global::System.ComponentModel.TypeDescriptionProviderAttribute(typeof(global::Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [global::Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.Gewerbesteuersatz")]
    [global::System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class Gewerbesteuersatz : System.ComponentModel.INotifyPropertyChanged, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, global::System.ICloneable, global::System.ComponentModel.IEditableObject, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {
        
        /// <summary>
        /// Per-instance store of collections by key for SddHelper.GetCollection. Entries are added
        /// once and never replaced.
        /// </summary>
        private global::System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new global::System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        private string gueltigAbField;
        
        private decimal hebesatzGewerbesteuerField;
        
        private bool hebesatzGewerbesteuerFieldSpecified;
        
        private string kennzeichenAnlageField;
        
        private byte kennzeichenPflegeField;
        
        private bool kennzeichenPflegeFieldSpecified;

        private System.DateTime timestampField;

        private bool timestampFieldSpecified;
        
        private ushort reihenfolgeField;
        
        /// <summary>
        /// Backing field of the __State__ XML attribute. It has no data-element metadata attached.
        /// </summary>
        private int __State__Field;
        
        private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        private Gewerbesteuersatz _clone;
        
        private AktionTyp _action;
        
        #region IDataObject Members
        /// <summary>
        /// Excluded from XML and property grids, so a deserialised object has no parent until one
        /// is assigned.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public virtual global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }
        
        #endregion
        
        #region #ElementInformation(GueltigAb)
        /// <summary>
        /// Element GueltigAb
        /// </summary>
        /// <remarks>
        /// SDD-Info
        ///  - DE: 398
        ///  - ShortHandExpression: MONJAHR
        /// </remarks>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="gYearMonth")]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Element, ShortHandExpression="MONJAHR", DeId="398", Description="Datenelement 398")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(398, "Torderel.Inst.Contract.V1_0")]
        [global::System.ComponentModel.TypeConverter(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string GueltigAb {
            get {
                return this.gueltigAbField;
            }
            // Written as an xs:gYearMonth element, meaning year and month only, in the form
            // yyyy-MM. The setter stores the string as given without parsing it.
            set {
                if ((value != this.GueltigAb)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.gueltigAbField = value;
                    this.NotifyPropertyChanged("GueltigAb");
                }
            }
        }
        #endregion

        #region #ElementInformation(HebesatzGewerbesteuer)
        /// <summary>
        /// Element HebesatzGewerbesteuer
        /// </summary>
        /// <remarks>
        /// SDD-Info
        ///  - DE: 778
        ///  - ShortHandExpression: PROZ3_2
        /// </remarks>
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Element, ShortHandExpression="PROZ3_2", DeId="778", Description="Datenelement 778")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(778, "Torderel.Inst.Contract.V1_0")]
        [global::System.ComponentModel.TypeConverter(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public decimal HebesatzGewerbesteuer {
            get {
                return this.hebesatzGewerbesteuerField;
            }
            set {
                // Decimal equality ignores trailing zeros, so 400 and 400.00 count as the same
                // value and cause no state change.
                if ((value != this.HebesatzGewerbesteuer)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.hebesatzGewerbesteuerField = value;
                    this.NotifyPropertyChanged("HebesatzGewerbesteuer");
                }
                // Set even when the value is unchanged, so assigning 0 still writes the element
                // with value 0.
                this.HebesatzGewerbesteuerSpecified = true;
            }
        }
        
        /// <summary>
        /// Decides whether HebesatzGewerbesteuer is written at all. Setting it directly records no
        /// change.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HebesatzGewerbesteuerSpecified {
            get {
                return this.hebesatzGewerbesteuerFieldSpecified;
            }
            set {
                this.hebesatzGewerbesteuerFieldSpecified = value;
            }
        }
        #endregion

        #region #ElementInformation(KennzeichenAnlage)
        /// <summary>
        /// Element KennzeichenAnlage
        /// </summary>
        /// <remarks>
        /// SDD-Info
        ///  - DE: 2312
        ///  - ShortHandExpression: KZHERKU
        /// </remarks>
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Element, ShortHandExpression="KZHERKU", DeId="2312", Description="Datenelement 2312")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2312, "Torderel.Inst.Contract.V1_0")]
        [global::System.ComponentModel.TypeConverter(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string KennzeichenAnlage {
            get {
                return this.kennzeichenAnlageField;
            }
            set {
                // Only a differing string marks the object changed and raises PropertyChanged. A
                // null value omits the element.
                if ((value != this.KennzeichenAnlage)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.kennzeichenAnlageField = value;
                    this.NotifyPropertyChanged("KennzeichenAnlage");
                }
            }
        }
        #endregion

        #region #ElementInformation(KennzeichenPflege)
        /// <summary>
        /// Element KennzeichenPflege
        /// </summary>
        /// <remarks>
        /// SDD-Info
        ///  - DE: 440
        ///  - ShortHandExpression: KZVORH
        /// </remarks>
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Element, ShortHandExpression="KZVORH", DeId="440", Description="Datenelement 440")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(440, "Torderel.Inst.Contract.V1_0")]
        [global::System.ComponentModel.TypeConverter(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte KennzeichenPflege {
            get {
                return this.kennzeichenPflegeField;
            }
            set {
                // The value is a byte, so only 0 to 255 can be held.
                if ((value != this.KennzeichenPflege)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.kennzeichenPflegeField = value;
                    this.NotifyPropertyChanged("KennzeichenPflege");
                }
                // Set regardless of whether the value changed, so any assignment makes the element
                // present in the XML.
                this.KennzeichenPflegeSpecified = true;
            }
        }
        
        /// <summary>
        /// Presence flag for KennzeichenPflege, not serialised itself. Direct changes record no
        /// object state.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KennzeichenPflegeSpecified {
            get {
                return this.kennzeichenPflegeFieldSpecified;
            }
            set {
                this.kennzeichenPflegeFieldSpecified = value;
            }
        }
        #endregion

        #region #ElementInformation(Timestamp)
        /// <summary>
        /// Element Timestamp
        /// </summary>
        /// <remarks>
        /// SDD-Info
        ///  - DE: 692
        ///  - ShortHandExpression: TIME_S
        /// </remarks>
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Element, ShortHandExpression="TIME_S", DeId="692", Description="Datenelement 692")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(692, "Torderel.Inst.Contract.V1_0")]
        [global::System.ComponentModel.TypeConverter(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.DateTime Timestamp {
            get {
                return this.timestampField;
            }
            set {
                // Only a differing DateTime marks the change and raises PropertyChanged.
                if ((value != this.Timestamp)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.timestampField = value;
                    this.NotifyPropertyChanged("Timestamp");
                }
                // MinValue and MaxValue both mean "no timestamp", so the element is omitted. For
                // example, assigning DateTime.MinValue leaves TimestampSpecified false, while any
                // other value sets it true. This runs even when the value is unchanged.
                if (((value == global::System.DateTime.MinValue) 
                            || (value == global::System.DateTime.MaxValue))) {
                    this.TimestampSpecified = false;
                }
                else {
                    this.TimestampSpecified = true;
                }
            }
        }
        
        /// <summary>
        /// Normally driven by the Timestamp setter; setting it directly records no change.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TimestampSpecified {
            get {
                return this.timestampFieldSpecified;
            }
            set {
                this.timestampFieldSpecified = value;
            }
        }
        #endregion

        #region #ElementInformation(Reihenfolge)
        /// <summary>
        /// Element Reihenfolge
        /// </summary>
        /// <remarks>
        /// SDD-Info
        ///  - DE: 935
        ///  - ShortHandExpression: ID4
        /// </remarks>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Attribute, ShortHandExpression="ID4", DeId="935", Description="Datenelement 935")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(935, "Torderel.Inst.Contract.V1_0")]
        [global::System.ComponentModel.TypeConverter(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public ushort Reihenfolge {
            get {
                return this.reihenfolgeField;
            }
            // Written as an XML attribute, not an element, and limited to 0 to 65535 by ushort.
            // Because there is no presence flag, it is always written, 0 included.
            set {
                if ((value != this.Reihenfolge)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.reihenfolgeField = value;
                    this.NotifyPropertyChanged("Reihenfolge");
                }
            }
        }
        #endregion

        #region #ElementInformation(__State__)
        /// <summary>
        /// Element __State__
        /// </summary>
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        public int __State__ {
            get {
                return this.__State__Field;
            }
            // Always written as an XML attribute and excluded from the data-element metadata, yet
            // changing it still marks the object changed.
            set {
                if ((value != this.__State__)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.__State__Field = value;
                    this.NotifyPropertyChanged("__State__");
                }
            }
        }
        #endregion

        #region INotifyPropertyChanged
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// notify property changed method
        /// </summary>
        /// <param name="info">property name
        /// </param>
        public virtual void NotifyPropertyChanged(string info) {
            if ((PropertyChanged != null)) {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        
        #endregion
        
        #region IDataObject Members
        
        /// <summary>
        /// retrieves a collection for a given key
        /// </summary>
        /// <param name="key">identifier
        /// </param>
        /// <returns>collection
        /// </returns>
        public virtual System.Collections.IList GetCollection(string key) {
            return global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        /// <summary>
        /// Adds a collection
        /// </summary>
        /// <param name="key">identifier
        /// </param>
        /// <param name="collection">collection object
        /// </param>
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        #endregion
        
        #region ICloneable
        
        /// <summary>
        /// Makes a deep copy of DataObject
        /// </summary>
        /// <returns>Deep copy of object
        /// </returns>
        public virtual object Clone() {
            // While an edit is open, this returns the snapshot itself, not a new deep copy.
            if ((this._clone == null)) {
                return global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.Clone(this);
            }
            else {
                return this._clone;
            }
        }
        
        #endregion
        
        #region IEditableObject
        
        /// <summary>
        /// Creates a backup copy of the current object.
        /// </summary>
        public virtual void BeginEdit() {
            // Only the outermost BeginEdit snapshots; nested calls keep the first snapshot and
            // action.
            if ((this._clone == null)) {
                this._clone = ((Gewerbesteuersatz)(this.Clone()));
                // The action in effect at edit start is cloned and kept so CancelEdit can hand it
                // back.
                this._action = global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetAction(this);
                if ((this._action != null)) {
                    this._action = ((AktionTyp)(this._action.Clone()));
                }
            }
        }
        
        /// <summary>
        /// Discards the backup copy of the current object and ends editing.
        /// </summary>
        public virtual void EndEdit() {
            // Accepts the edited values and discards the snapshot and saved action.
            this._clone = null;
            this._action = null;
        }
        
        /// <summary>
        /// Discards changes made since the last call to System.ComponentModel.IEditableObject.BeginEdit()
        /// </summary>
        public virtual void CancelEdit() {
            if (this._clone == null) {
                return;
            }
            // Restores all fields from the snapshot. This must come before _clone is cleared.
            global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.Copy(this._clone, this);
            this._clone = null;
            // Reverts the change state that the setters recorded during the edit.
            this.ManageObjectState(AktionArt.Aendern, true);
            if ((this._action != null)) {
                // Only a saved change action is re-added to the collection keyed by the AktionTyp
                // full type name. Other saved actions are dropped.
                if ((this._action.Typ == AktionArt.Aendern)) {
                    AktionTypCollection Temp = ((AktionTypCollection)(this.GetCollection(typeof(AktionTyp).ToString())));
                    Temp.Add(this._action);
                }
                this._action = null;
            }
        }
        #endregion

        #region Methods

        ///<summary>
        /// resets the state of the object.
        ///</summary>
        ///<param name = "typ">The object status that should be set.
        ///</param>
        /// <param name="undo">false: Object is new. true: Object reverts to it's old state.</param>
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.SetAction(typ, undo, this);
        }

        public virtual void Delete()
        {
            // Looks up the collection by this type's full name and removes this instance. Nothing
            // happens when the lookup returns null.
            IList tempColl = this.GetCollection("Torderel.Inst.Contract.V1_0.Gewerbesteuersatz");
            if (tempColl != null) tempColl.Remove(this);
        }

        #endregion
    }
}

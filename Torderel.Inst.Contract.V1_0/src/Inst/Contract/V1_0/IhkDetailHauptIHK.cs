namespace Torderel.Inst.Contract.V1_0 {
    /// <summary>
    /// Anonymous schema type nested inside IhkDetail. Unlike its owner it has no clone, edit-undo
    /// or delete support, and IhkDetail.HauptIHK assigns its Parent.
    /// </summary>
    [global::System.Serializable()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.IhkDetailHauptIHK")]
    [global::System.ComponentModel.TypeDescriptionProviderAttribute(typeof(global::Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [global::Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.IhkDetailHauptIHK")]
    [global::System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class IhkDetailHauptIHK : System.ComponentModel.INotifyPropertyChanged, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject {
        
        /// <summary>
        /// Per-instance store of collections by key for SddHelper.GetCollection. AddCollection
        /// never overwrites an entry.
        /// </summary>
        private global::System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new global::System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        private ulong nummerField;
        
        /// <summary>
        /// XmlSerializer writes Nummer only while this flag is true. A ulong has no null, so this
        /// flag is the only way to say "absent".
        /// </summary>
        private bool nummerFieldSpecified;
        
        private string landField;
        
        private string instIDField;
        
        private string kennzeichenLoeschungField;
        
        private bool istGeloeschtField;
        
        /// <summary>
        /// Same presence flag pattern as for Nummer, here for IstGeloescht.
        /// </summary>
        private bool istGeloeschtFieldSpecified;
        
        private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        #region IDataObject Members
        /// <summary>
        /// Kept out of XML and property grids. Deserialising HauptIHK on its own leaves Parent null
        /// until IhkDetail.HauptIHK is assigned.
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
        
        #region #ElementInformation(Nummer)
        /// <summary>
        /// Element Nummer
        /// </summary>
        /// <remarks>
        /// SDD-Info
        ///  - DE: 1826
        ///  - ShortHandExpression: ID10
        /// </remarks>
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Element, ShortHandExpression="ID10", DeId="1826", Description="Datenelement 1826")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(1826, "Torderel.Inst.Contract.V1_0")]
        [global::System.ComponentModel.TypeConverter(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public ulong Nummer {
            get {
                return this.nummerField;
            }
            set {
                // Only a differing value marks the object changed and raises PropertyChanged. The
                // state is marked before the field is overwritten.
                if ((value != this.Nummer)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.nummerField = value;
                    this.NotifyPropertyChanged("Nummer");
                }
                // Runs even when the value is unchanged. Assigning 0 to a fresh object therefore
                // still makes the element appear in the XML with value 0.
                this.NummerSpecified = true;
            }
        }
        
        /// <summary>
        /// Not serialised itself; it only controls whether Nummer is emitted. Setting it directly
        /// does not mark the object changed.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NummerSpecified {
            get {
                return this.nummerFieldSpecified;
            }
            set {
                this.nummerFieldSpecified = value;
            }
        }
        #endregion

        #region #ElementInformation(Land)
        /// <summary>
        /// Element Land
        /// </summary>
        /// <remarks>
        /// SDD-Info
        ///  - DE: 2119
        ///  - ShortHandExpression: NATISO
        /// </remarks>
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Element, ShortHandExpression="NATISO", DeId="2119", Description="Datenelement 2119")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2119, "Torderel.Inst.Contract.V1_0")]
        [global::System.ComponentModel.TypeConverter(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Land {
            get {
                return this.landField;
            }
            set {
                // Reference comparison of strings uses their content, so reassigning an equal
                // string causes no state change or event. A null value leaves the element out of
                // the XML.
                if ((value != this.Land)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.landField = value;
                    this.NotifyPropertyChanged("Land");
                }
            }
        }
        #endregion

        #region #ElementInformation(InstID)
        /// <summary>
        /// Element InstID
        /// </summary>
        /// <remarks>
        /// SDD-Info
        ///  - DE: 2082
        ///  - ShortHandExpression: INSTNR
        /// </remarks>
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Element, ShortHandExpression="INSTNR", DeId="2082", Description="Datenelement 2082")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2082, "Torderel.Inst.Contract.V1_0")]
        [global::System.ComponentModel.TypeConverter(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string InstID {
            get {
                return this.instIDField;
            }
            set {
                // Same rule as Land: only a differing value marks the change, and null omits the
                // element.
                if ((value != this.InstID)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.instIDField = value;
                    this.NotifyPropertyChanged("InstID");
                }
            }
        }
        #endregion

        #region #ElementInformation(KennzeichenLoeschung)
        /// <summary>
        /// Element KennzeichenLoeschung
        /// </summary>
        /// <remarks>
        /// SDD-Info
        ///  - DE: 1433
        ///  - ShortHandExpression: LOESCHKZ
        /// </remarks>
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Element, ShortHandExpression="LOESCHKZ", DeId="1433", Description="Datenelement 1433")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(1433, "Torderel.Inst.Contract.V1_0")]
        [global::System.ComponentModel.TypeConverter(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string KennzeichenLoeschung {
            get {
                return this.kennzeichenLoeschungField;
            }
            set {
                // Same change rule as the other string fields. The value is stored as given
                // without any check here.
                if ((value != this.KennzeichenLoeschung)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.kennzeichenLoeschungField = value;
                    this.NotifyPropertyChanged("KennzeichenLoeschung");
                }
            }
        }
        #endregion

        #region #ElementInformation(IstGeloescht)
        /// <summary>
        /// Element IstGeloescht
        /// </summary>
        public bool IstGeloescht {
            get {
                return this.istGeloeschtField;
            }
            set {
                // This field carries no data-element attributes, unlike the other fields of this
                // class.
                if ((value != this.IstGeloescht)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.istGeloeschtField = value;
                    this.NotifyPropertyChanged("IstGeloescht");
                }
                // Set even for an unchanged value, so assigning false explicitly still writes the
                // element with value false.
                this.IstGeloeschtSpecified = true;
            }
        }
        
        /// <summary>
        /// Controls only whether IstGeloescht is written. Changing it directly neither marks the
        /// object changed nor raises PropertyChanged.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IstGeloeschtSpecified {
            get {
                return this.istGeloeschtFieldSpecified;
            }
            set {
                this.istGeloeschtFieldSpecified = value;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// resets the state of the object.
        /// </summary>
        /// <param name="typ">The object status that
        ///should be set.</param>
        /// <param name="undo">false: Object is new. true: Object reverts to it's old state.</param>
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            // Every setter calls this before storing its new value, with undo false, to record the
            // object as changed.
            global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.SetAction(typ, undo, this);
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
            // Raised after the field is stored, so handlers read the new value.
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
            // Duplicate keys are ignored; the first collection stays registered.
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        #endregion
    }
}

namespace Torderel.Inst.Contract.V1_0 {
    using System.Collections;

    using global::Torderel.Framework.Dataelements;
    using global::Torderel.Framework.MicroKernel;
    using global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    
    
    /// <summary>
    /// Data object holding a federal state value and one nested HauptIHK element. It supports edit
    /// snapshots, undo and removal from its owning collection.
    /// </summary>
    [global::System.Serializable()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.IhkDetail")]
    [global::System.ComponentModel.TypeDescriptionProviderAttribute(typeof(global::Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [global::Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.IhkDetail")]
    [global::System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class IhkDetail : System.ComponentModel.INotifyPropertyChanged, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, global::System.ICloneable, global::System.ComponentModel.IEditableObject, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {
        
        /// <summary>
        /// Per-instance store of collections by key for SddHelper.GetCollection. Entries are only
        /// ever added, never replaced.
        /// </summary>
        private global::System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new global::System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        private string bundeslandField;
        
        private IhkDetailHauptIHK hauptIHKField;
        
        private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        private IhkDetail _clone;
        
        private AktionTyp _action;
        
        #region IDataObject Members
        /// <summary>
        /// Not written to XML and not shown in property grids, so the owner link is lost on a
        /// serialisation round trip.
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
        
        #region #ElementInformation(Bundesland)
        /// <summary>
        /// Element Bundesland
        /// </summary>
        /// <remarks>
        /// SDD-Info
        ///  - DE: 2645
        ///  - ShortHandExpression: BUNDESLAND_INTE
        /// </remarks>
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Element, ShortHandExpression="BUNDESLAND_INTE", DeId="2645", Description="Datenelement 2645")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2645, "Torderel.Inst.Contract.V1_0")]
        [global::System.ComponentModel.TypeConverter(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Bundesland {
            get {
                return this.bundeslandField;
            }
            set {
                // Only a real change marks the object as modified and raises PropertyChanged.
                // Assigning the same value does neither, and a null string element is left out of
                // the XML by XmlSerializer. The state is marked before the field changes.
                if ((value != this.Bundesland)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.bundeslandField = value;
                    this.NotifyPropertyChanged("Bundesland");
                }
            }
        }
        
        /// <summary>
        /// The field is replaced first. Only a non-null value marks this object changed and makes
        /// it the child's parent. Assigning null clears the reference with no state change, and no
        /// PropertyChanged is raised for this property in either case.
        /// </summary>
        public IhkDetailHauptIHK HauptIHK {
            get {
                return this.hauptIHKField;
            }
            set {
                this.hauptIHKField = value;
                if ((value != null)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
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
            global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.SetAction(typ, undo, this);
        }

        public virtual void Delete()
        {
            IList tempColl = this.GetCollection("Torderel.Inst.Contract.V1_0.IhkDetail");
            // Does nothing when no collection is registered under this type's full name.
            if (tempColl != null) tempColl.Remove(this);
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
            // The first registration for a key wins; duplicates are ignored silently.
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
            // During an edit, the snapshot itself is returned instead of a new copy.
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
            // A second BeginEdit inside an open edit keeps the first snapshot, so cancelling
            // always returns to the state at the outermost BeginEdit.
            if ((this._clone == null)) {
                this._clone = ((IhkDetail)(this.Clone()));
                // The current action is cloned, so the copy handed back on cancel is separate from
                // the one held by the helper.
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
            // The restore reads from the snapshot, so it has to happen before _clone is set to
            // null.
            global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.Copy(this._clone, this);
            this._clone = null;
            // Undoes the change state set by the setters during the edit.
            this.ManageObjectState(AktionArt.Aendern, true);
            if ((this._action != null)) {
                // A saved action is added back to the AktionTyp collection only when it was a
                // change action; otherwise it is dropped.
                if ((this._action.Typ == AktionArt.Aendern)) {
                    AktionTypCollection Temp = ((AktionTypCollection)(this.GetCollection(typeof(AktionTyp).ToString())));
                    Temp.Add(this._action);
                }
                this._action = null;
            }
        }
        #endregion
        
    }
}

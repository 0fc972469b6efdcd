namespace Torderel.Inst.Contract.V1_0 {
    using System.Collections;

    using global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    
    
    /// <summary>
    /// Declares no data fields of its own. It carries only the parent link, change tracking, the
    /// edit snapshot and self-removal that the other contract types in this namespace also have.
    /// </summary>
    [global::System.Serializable()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.InaDetail")]
    [global::System.ComponentModel.TypeDescriptionProviderAttribute(typeof(global::Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [global::Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.InaDetail")]
    [global::System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class InaDetail : System.ComponentModel.INotifyPropertyChanged, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, global::System.ICloneable, global::System.ComponentModel.IEditableObject, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {
        
        /// <summary>
        /// Per-instance store of collections by key, handed to SddHelper.GetCollection.
        /// AddCollection never replaces an entry once it is stored.
        /// </summary>
        private global::System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new global::System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        private InaDetail _clone;
        
        private AktionTyp _action;
        
        #region IDataObject Members
        /// <summary>
        /// Excluded from XML and hidden from property grids, so deserialisation never restores the
        /// owner link.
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
            // The first collection registered for a key wins. Later calls with the same key are
            // ignored without an error.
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
            // While an edit is open, this returns the edit snapshot itself rather than a fresh
            // copy, so the caller holds the same instance that CancelEdit restores from.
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
            // Only the first BeginEdit takes a snapshot. Repeated calls before EndEdit or
            // CancelEdit keep the original snapshot and saved action.
            if ((this._clone == null)) {
                this._clone = ((InaDetail)(this.Clone()));
                // The action recorded at edit start is kept as its own clone, so CancelEdit can
                // put it back.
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
            // Current values stay as edited; only the snapshot and saved action are dropped.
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
            // Must run before _clone is cleared, because the snapshot is the source of the
            // restore.
            global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.Copy(this._clone, this);
            this._clone = null;
            // Reverts the change marking that the edit left on this object.
            this.ManageObjectState(AktionArt.Aendern, true);
            if ((this._action != null)) {
                // Only a saved change action is added back, to the collection keyed by the
                // AktionTyp full type name. Any other saved action is discarded.
                if ((this._action.Typ == AktionArt.Aendern)) {
                    AktionTypCollection Temp = ((AktionTypCollection)(this.GetCollection(typeof(AktionTyp).ToString())));
                    Temp.Add(this._action);
                }
                this._action = null;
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
            // Removes this object from the collection registered under its own full type name.
            // Nothing happens when no such collection is returned.
            IList tempColl = this.GetCollection("Torderel.Inst.Contract.V1_0.InaDetail");
            if (tempColl != null) tempColl.Remove(this);
        }


        #endregion
    }
}

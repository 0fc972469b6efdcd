namespace Torderel.Inst.Contract.V1_0 {
    
    
    /// <summary>
    /// Levy code with its list of rates. Kennung is written as an XML attribute and is a byte, so
    /// it holds 0 to 255 and starts at 0. Each rate is written as an Umlagesatz element inside the
    /// array.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [global::System.SerializableAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.example/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.UmlageKennung")]
    [global::Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.UmlageKennung")]
    [global::System.ComponentModel.TypeDescriptionProviderAttribute(typeof(global::Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [global::System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class UmlageKennung : global::System.ComponentModel.INotifyPropertyChanged, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, global::System.ICloneable, global::System.ComponentModel.IEditableObject, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {
        
        private UmlagesatzCollection umlagesaetzeField;
        
        private byte kennungField;
        
        [global::System.Xml.Serialization.XmlArrayItemAttribute("Umlagesatz", IsNullable=false)]
        public UmlagesatzCollection Umlagesaetze {
            get {
                return this.umlagesaetzeField;
            }
            // There is no equality check here. Assigning any non-null collection, even the one
            // already held, is recorded as a change and makes this object the collection's Parent.
            // Assigning null stores null and records no change.
            set {
                this.umlagesaetzeField = value;
                if ((value != null)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.MandatorySddField, ShortHandExpression="UMLAGKEN", DeId="1434", Description="Datenelement 1434")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(1434, "Torderel.Inst.Contract.V1_0")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte Kennung {
            get {
                return this.kennungField;
            }
            // Setting the value it already has records nothing and raises no event. Otherwise the
            // change is recorded while the field still holds the old value. The event is raised
            // only after the field is updated, so handlers read the new value.
            set {
                if ((value != this.Kennung)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.kennungField = value;
                    this.NotifyPropertyChanged("Kennung");
                }
            }
        }
        
        private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public virtual global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return this._parent;
            }
            // This is a plain assignment, so a new parent is neither recorded as a change nor
            // announced by PropertyChanged. The property is ignored by XML serialization and is
            // not restored when loading.
            set {
                this._parent = value;
            }
        }
        
        /// <summary>This event occurs when a property has changed.</summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>This method starts the notification of the PropertyChanged event.</summary>
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        
        public virtual global::System.Collections.IList GetCollection(string key) {
            // The lookup goes through SddHelper, which is passed this object's own registry of
            // named lists with every call.
            return global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        /// <summary>
        /// The first registration wins. A second list under an existing key is ignored without
        /// error, so replacing a list needs another key or another object. A null key throws
        /// ArgumentNullException from the dictionary.
        /// </summary>
        public virtual void AddCollection(string key, global::System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        /// <summary>
        /// While an edit is open, this returns the stored snapshot itself, not a new copy. Changes
        /// made to the result therefore also change what CancelEdit restores. Outside an edit, each
        /// call returns the result of SddHelper.Clone.
        /// </summary>
        public virtual object Clone() {
            if ((this._clone == null)) {
                return global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.Clone(this);
            }
            else {
                return this._clone;
            }
        }
        
        /// <summary>
        /// This is the per-instance registry filled by AddCollection. The lookups in this class use
        /// full type names as keys.
        /// </summary>
        private global::System.Collections.Generic.Dictionary<string, global::System.Collections.IList> collectionDictionary = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.IList>();
        
        /// <summary>
        /// BeginEdit fills this snapshot. It is non-null exactly while an edit is open, which also
        /// changes what Clone returns.
        /// </summary>
        private global::Torderel.Inst.Contract.V1_0.UmlageKennung _clone;
        
        /// <summary>
        /// Holds a copy of the action pending at BeginEdit. CancelEdit uses it to put an edit entry
        /// back.
        /// </summary>
        private AktionTyp _action;
        
        /// <summary>This method starts the process of editing. See <see cref="System.ComponentModel.IEditableObject.BeginEdit()"/>.</summary>
        public virtual void BeginEdit() {
            // Nested BeginEdit calls are ignored, so the snapshot from the first call stays the
            // restore point. Clone has to run while _clone is still null; otherwise it would hand
            // back the old snapshot instead of a new copy.
            if ((this._clone == null)) {
                this._clone = ((global::Torderel.Inst.Contract.V1_0.UmlageKennung)(this.Clone()));
                this._action = global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetAction(this);
                if ((this._action != null)) {
                    // The action is copied so that later changes to the live action do not alter
                    // the saved one.
                    this._action = ((AktionTyp)(this._action.Clone()));
                }
            }
        }
        
        /// <summary>This method ends the current edit process and the changes are made persistent. See <see cref="System.ComponentModel.IEditableObject.EndEdit()"/>.</summary>
        public virtual void EndEdit() {
            // The current values are kept and only the undo data is dropped. Called without an
            // open edit, it just sets both fields to null again.
            this._clone = null;
            this._action = null;
        }
        
        /// <summary>This method cancels the editing process and the object is restored to the state when BeginEdit was called. See <see cref="System.ComponentModel.IEditableObject.CancelEdit()"/>.</summary>
        public virtual void CancelEdit() {
            if (this._clone == null) {
                return;
            }
            // The saved values are copied back into this same instance rather than replacing the
            // object, so references held elsewhere still point at the restored object. The
            // snapshot is released only after the copy. The edit state is then undone with undo
            // set to true.
            global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.Copy(this._clone, this);
            this._clone = null;
            this.ManageObjectState(AktionArt.Aendern, true);
            if ((this._action != null)) {
                // Only a saved edit action is put back, into the list found under the full name of
                // AktionTyp. A saved action of any other type is dropped.
                if ((this._action.Typ == AktionArt.Aendern)) {
                    ((AktionTypCollection)(this.GetCollection(typeof(AktionTyp).ToString()))).Add(this._action);
                }
                this._action = null;
            }
        }
        
        /// <summary>This method start the overall management of the object state (new, edit, delete). It corresponds to the management of the action type property.</summary>
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.SetAction(typ, undo, this);
        }
        
        public virtual void Delete() {
            // Removes this object from the list registered under the class's full name. Without
            // such a list nothing happens. This method does not itself mark the object as deleted.
            global::System.Collections.IList ___d = this.GetCollection("Torderel.Inst.Contract.V1_0.UmlageKennung");
            if ((___d != null)) {
                ___d.Remove(this);
            }
        }
    }
    
    /// <summary>
    /// Refund code with its list of rates, each written as an Erstattungssatz element. Kennung is a
    /// byte attribute from 0 to 255. Change tracking, editing and deletion follow the same rules as
    /// in UmlageKennung.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [global::System.SerializableAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.example/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.ErstattungKennung")]
    [global::Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.ErstattungKennung")]
    [global::System.ComponentModel.TypeDescriptionProviderAttribute(typeof(global::Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [global::System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class ErstattungKennung : global::System.ComponentModel.INotifyPropertyChanged, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, global::System.ICloneable, global::System.ComponentModel.IEditableObject, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {
        
        private ErstattungssatzCollection erstattungssaetzeField;
        
        private byte kennungField;
        
        [global::System.Xml.Serialization.XmlArrayItemAttribute("Erstattungssatz", IsNullable=false)]
        public ErstattungssatzCollection Erstattungssaetze {
            get {
                return this.erstattungssaetzeField;
            }
            // Any non-null assignment, even of the same collection, is recorded as a change and
            // sets the collection's Parent. Null records nothing.
            set {
                this.erstattungssaetzeField = value;
                if ((value != null)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.MandatorySddField, ShortHandExpression="UMLAGKEN", DeId="1434", Description="Datenelement 1434")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(1434, "Torderel.Inst.Contract.V1_0")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte Kennung {
            get {
                return this.kennungField;
            }
            set {
                // An equal value records nothing. The change is recorded before the field is
                // updated, and the event is raised after.
                if ((value != this.Kennung)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.kennungField = value;
                    this.NotifyPropertyChanged("Kennung");
                }
            }
        }
        
        private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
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
        
        /// <summary>This event occurs when a property has changed.</summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>This method starts the notification of the PropertyChanged event.</summary>
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        
        public virtual global::System.Collections.IList GetCollection(string key) {
            return global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, global::System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual object Clone() {
            // During an edit this returns the snapshot itself, not a new copy.
            if ((this._clone == null)) {
                return global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.Clone(this);
            }
            else {
                return this._clone;
            }
        }
        
        private global::System.Collections.Generic.Dictionary<string, global::System.Collections.IList> collectionDictionary = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.IList>();
        
        private global::Torderel.Inst.Contract.V1_0.ErstattungKennung _clone;
        
        private AktionTyp _action;
        
        /// <summary>This method starts the process of editing. See <see cref="System.ComponentModel.IEditableObject.BeginEdit()"/>.</summary>
        public virtual void BeginEdit() {
            // Only the first BeginEdit takes a snapshot. Clone must run while _clone is still null
            // so that it produces a new copy.
            if ((this._clone == null)) {
                this._clone = ((global::Torderel.Inst.Contract.V1_0.ErstattungKennung)(this.Clone()));
                this._action = global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetAction(this);
                if ((this._action != null)) {
                    this._action = ((AktionTyp)(this._action.Clone()));
                }
            }
        }
        
        /// <summary>This method ends the current edit process and the changes are made persistent. See <see cref="System.ComponentModel.IEditableObject.EndEdit()"/>.</summary>
        public virtual void EndEdit() {
            this._clone = null;
            this._action = null;
        }
        
        /// <summary>This method cancels the editing process and the object is restored to the state when BeginEdit was called. See <see cref="System.ComponentModel.IEditableObject.CancelEdit()"/>.</summary>
        public virtual void CancelEdit() {
            if (this._clone == null) {
                return;
            }
            // Values are restored into this instance first. Then the edit state is undone, and a
            // saved edit action is put back into the AktionTyp list.
            global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.Copy(this._clone, this);
            this._clone = null;
            this.ManageObjectState(AktionArt.Aendern, true);
            if ((this._action != null)) {
                if ((this._action.Typ == AktionArt.Aendern)) {
                    ((AktionTypCollection)(this.GetCollection(typeof(AktionTyp).ToString()))).Add(this._action);
                }
                this._action = null;
            }
        }
        
        /// <summary>This method start the overall management of the object state (new, edit, delete). It corresponds to the management of the action type property.</summary>
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.SetAction(typ, undo, this);
        }
        
        public virtual void Delete() {
            // Removes this object from the list keyed by the full class name, if there is one. It
            // is not marked as deleted here.
            global::System.Collections.IList ___d = this.GetCollection("Torderel.Inst.Contract.V1_0.ErstattungKennung");
            if ((___d != null)) {
                ___d.Remove(this);
            }
        }
    }
    
    /// <summary>
    /// Levy type with its list of rates, each written as a UmeSatz element. Art is a string
    /// attribute, so a null Art is left out of the XML, and null and an empty string are distinct
    /// values.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [global::System.SerializableAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.example/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.UmeArt")]
    [global::Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.UmeArt")]
    [global::System.ComponentModel.TypeDescriptionProviderAttribute(typeof(global::Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [global::System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class UmeArt : global::System.ComponentModel.INotifyPropertyChanged, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, global::System.ICloneable, global::System.ComponentModel.IEditableObject, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {
        
        private UmeSatzCollection umeSaetzeField;
        
        private string artField;
        
        [global::System.Xml.Serialization.XmlArrayItemAttribute("UmeSatz", IsNullable=false)]
        public UmeSatzCollection UmeSaetze {
            get {
                return this.umeSaetzeField;
            }
            set {
                this.umeSaetzeField = value;
                // Any non-null assignment is recorded as a change and sets the collection's
                // Parent, even when the same collection is assigned again.
                if ((value != null)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.MandatorySddField, ShortHandExpression="ART_UMLAGE", DeId="2726", Description="Datenelement 2726")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2726, "Torderel.Inst.Contract.V1_0")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Art {
            get {
                return this.artField;
            }
            set {
                // Strings compare by value here, so assigning an equal string records nothing.
                // Null and empty count as different, so switching between them is recorded and
                // announced.
                if ((value != this.Art)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.artField = value;
                    this.NotifyPropertyChanged("Art");
                }
            }
        }
        
        private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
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
        
        /// <summary>This event occurs when a property has changed.</summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>This method starts the notification of the PropertyChanged event.</summary>
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        
        public virtual global::System.Collections.IList GetCollection(string key) {
            return global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, global::System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual object Clone() {
            // During an edit this returns the snapshot itself, so BeginEdit relies on calling it
            // while _clone is still null.
            if ((this._clone == null)) {
                return global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.Clone(this);
            }
            else {
                return this._clone;
            }
        }
        
        private global::System.Collections.Generic.Dictionary<string, global::System.Collections.IList> collectionDictionary = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.IList>();
        
        private global::Torderel.Inst.Contract.V1_0.UmeArt _clone;
        
        private AktionTyp _action;
        
        /// <summary>This method starts the process of editing. See <see cref="System.ComponentModel.IEditableObject.BeginEdit()"/>.</summary>
        public virtual void BeginEdit() {
            if ((this._clone == null)) {
                this._clone = ((global::Torderel.Inst.Contract.V1_0.UmeArt)(this.Clone()));
                this._action = global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetAction(this);
                if ((this._action != null)) {
                    this._action = ((AktionTyp)(this._action.Clone()));
                }
            }
        }
        
        /// <summary>This method ends the current edit process and the changes are made persistent. See <see cref="System.ComponentModel.IEditableObject.EndEdit()"/>.</summary>
        public virtual void EndEdit() {
            this._clone = null;
            this._action = null;
        }
        
        /// <summary>This method cancels the editing process and the object is restored to the state when BeginEdit was called. See <see cref="System.ComponentModel.IEditableObject.CancelEdit()"/>.</summary>
        public virtual void CancelEdit() {
            if (this._clone == null) {
                return;
            }
            // Values are restored into this instance, then the edit state is undone, and a saved
            // edit action is returned to the AktionTyp list.
            global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.Copy(this._clone, this);
            this._clone = null;
            this.ManageObjectState(AktionArt.Aendern, true);
            if ((this._action != null)) {
                if ((this._action.Typ == AktionArt.Aendern)) {
                    ((AktionTypCollection)(this.GetCollection(typeof(AktionTyp).ToString()))).Add(this._action);
                }
                this._action = null;
            }
        }
        
        /// <summary>This method start the overall management of the object state (new, edit, delete). It corresponds to the management of the action type property.</summary>
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.SetAction(typ, undo, this);
        }
        
        public virtual void Delete() {
            // Removes this object from the list keyed by the full class name. Without that list,
            // nothing happens.
            global::System.Collections.IList ___d = this.GetCollection("Torderel.Inst.Contract.V1_0.UmeArt");
            if ((___d != null)) {
                ___d.Remove(this);
            }
        }
    }
    
    /// <summary>
    /// Insurer detail holding only the head-office reference. It has no value fields of its own.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [global::System.SerializableAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.example/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.KrgDetail")]
    [global::Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.KrgDetail")]
    [global::System.ComponentModel.TypeDescriptionProviderAttribute(typeof(global::Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [global::System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class KrgDetail : global::System.ComponentModel.INotifyPropertyChanged, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, global::System.ICloneable, global::System.ComponentModel.IEditableObject, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {
        
        private KrgDetailHauptgeschaeftsstelle hauptgeschaeftsstelleField;
        
        public KrgDetailHauptgeschaeftsstelle Hauptgeschaeftsstelle {
            get {
                return this.hauptgeschaeftsstelleField;
            }
            set {
                // Setting the head office makes this object its Parent. The head office's insurer
                // lookups search through that Parent and return null while it is unset. A null
                // assignment records no change.
                this.hauptgeschaeftsstelleField = value;
                if ((value != null)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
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
        
        /// <summary>This event occurs when a property has changed.</summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>This method starts the notification of the PropertyChanged event.</summary>
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        
        public virtual global::System.Collections.IList GetCollection(string key) {
            return global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, global::System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual object Clone() {
            if ((this._clone == null)) {
                // During an edit this returns the snapshot itself rather than a new copy.
                return global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.Clone(this);
            }
            else {
                return this._clone;
            }
        }
        
        private global::System.Collections.Generic.Dictionary<string, global::System.Collections.IList> collectionDictionary = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.IList>();
        
        private global::Torderel.Inst.Contract.V1_0.KrgDetail _clone;
        
        private AktionTyp _action;
        
        /// <summary>This method starts the process of editing. See <see cref="System.ComponentModel.IEditableObject.BeginEdit()"/>.</summary>
        public virtual void BeginEdit() {
            if ((this._clone == null)) {
                this._clone = ((global::Torderel.Inst.Contract.V1_0.KrgDetail)(this.Clone()));
                this._action = global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetAction(this);
                if ((this._action != null)) {
                    this._action = ((AktionTyp)(this._action.Clone()));
                }
            }
        }
        
        /// <summary>This method ends the current edit process and the changes are made persistent. See <see cref="System.ComponentModel.IEditableObject.EndEdit()"/>.</summary>
        public virtual void EndEdit() {
            this._clone = null;
            this._action = null;
        }
        
        /// <summary>This method cancels the editing process and the object is restored to the state when BeginEdit was called. See <see cref="System.ComponentModel.IEditableObject.CancelEdit()"/>.</summary>
        public virtual void CancelEdit() {
            if (this._clone == null) {
                return;
            }
            // The snapshot is copied back into this instance before it is released and the edit
            // state is undone.
            global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.Copy(this._clone, this);
            this._clone = null;
            this.ManageObjectState(AktionArt.Aendern, true);
            if ((this._action != null)) {
                if ((this._action.Typ == AktionArt.Aendern)) {
                    ((AktionTypCollection)(this.GetCollection(typeof(AktionTyp).ToString()))).Add(this._action);
                }
                this._action = null;
            }
        }
        
        /// <summary>This method start the overall management of the object state (new, edit, delete). It corresponds to the management of the action type property.</summary>
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.SetAction(typ, undo, this);
        }
        
        public virtual void Delete() {
            // Removes this object from the list registered under the full class name, if one
            // exists.
            global::System.Collections.IList ___d = this.GetCollection("Torderel.Inst.Contract.V1_0.KrgDetail");
            if ((___d != null)) {
                ___d.Remove(this);
            }
        }
    }
    
    /// <summary>
    /// Head-office details of an insurer, written as an anonymous XML type inside the insurer
    /// detail. Unlike the other classes here, it has no snapshot, cloning, CancelEdit or Delete, so
    /// its changes cannot be undone through this object.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [global::System.SerializableAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.example/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.KrgDetailHauptgeschaeftsstelle")]
    [global::Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.KrgDetailHauptgeschaeftsstelle")]
    [global::System.ComponentModel.TypeDescriptionProviderAttribute(typeof(global::Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [global::System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class KrgDetailHauptgeschaeftsstelle : global::System.ComponentModel.INotifyPropertyChanged, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject {
        
        private string nummerField;
        
        private string landField;
        
        private string instIDField;
        
        /// <summary>
        ///Registration number of the sickness insurance fund
        /// </summary>
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Edit, ShortHandExpression="KRANKENKASSENID", DeId="2651", Description="Datenelement 2651")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2651, "Torderel.Inst.Contract.V1_0")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Nummer {
            get {
                return this.nummerField;
            }
            set {
                // Strings compare by value, so an equal string records nothing. The change is
                // recorded before the field is updated, and the event is raised after.
                if ((value != this.Nummer)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.nummerField = value;
                    this.NotifyPropertyChanged("Nummer");
                }
            }
        }
        
        /// <summary>
        ///Country code of the sickness insurance fund
        /// </summary>
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Edit, ShortHandExpression="NATISO", DeId="2119", Description="Datenelement 2119")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2119, "Torderel.Inst.Contract.V1_0")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Land {
            get {
                return this.landField;
            }
            set {
                if ((value != this.Land)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.landField = value;
                    this.NotifyPropertyChanged("Land");
                }
            }
        }
        
        /// <summary>
        ///Institution number of the head office
        /// </summary>
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Edit, ShortHandExpression="INSTNR", DeId="2082", Description="Datenelement 2082")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2082, "Torderel.Inst.Contract.V1_0")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string InstID {
            get {
                return this.instIDField;
            }
            set {
                // Changing InstID also changes IsHauptgeschaeftsstelleDefined and the result of
                // GetKrankenkasseByInstID, but only the InstID change is announced.
                if ((value != this.InstID)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.instIDField = value;
                    this.NotifyPropertyChanged("InstID");
                }
            }
        }
        
        /// <summary>
        /// This value is derived and not serialized. It is true for any non-null InstID, including
        /// an empty one.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsHauptgeschaeftsstelleDefined {
            get {
                return (this.InstID != null);
            }
        }
        
        /// <summary>
        ///Select the corresponding entry from the iteration Krankenkasse depending on the InstID
        /// </summary>
        public global::Torderel.Inst.Contract.V1_0.Krankenkasse GetKrankenkasseByInstID() {
            // Returns null when there is no InstID or no Parent. Otherwise the search runs in the
            // Krankenkasse list registered on the Parent, not on this object.
            if ((this.InstID == null)) {
                return null;
            }
            if ((this.Parent == null)) {
                return null;
            }
            // The list found under that key is cast to KrankenkasseCollection, so a list of
            // another type under that key throws InvalidCastException.
            return ((global::Torderel.Inst.Contract.V1_0.KrankenkasseCollection)(this.Parent.GetCollection("Torderel.Inst.Contract.V1_0.Krankenkasse"))).GetByInstID(this.InstID);
        }
        
        private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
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
        
        /// <summary>This event occurs when a property has changed.</summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>This method starts the notification of the PropertyChanged event.</summary>
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        
        public virtual global::System.Collections.IList GetCollection(string key) {
            return global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, global::System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        /// <summary>
        ///Select the corresponding entry from the iteration Krankenkasse depending on the values of the members Nummer and Land
        /// </summary>
        public global::Torderel.Inst.Contract.V1_0.Krankenkasse GetByNummerLand(string Nummer, string Land) {
            // Searches with the arguments, which hide the properties of the same names. This
            // object's own Nummer and Land are not used. Only a missing Parent yields null here,
            // and the arguments are passed on as they are, null included.
            if ((this.Parent == null)) {
                return null;
            }
            return ((global::Torderel.Inst.Contract.V1_0.KrankenkasseCollection)(this.Parent.GetCollection("Torderel.Inst.Contract.V1_0.Krankenkasse"))).GetByNummerLand(Nummer, Land);
        }
        
        /// <summary>This method start the overall management of the object state (new, edit, delete). It corresponds to the management of the action type property.</summary>
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.SetAction(typ, undo, this);
        }
        
        /// <summary>
        /// Although declared last, this field is initialized before any constructor code runs, so
        /// GetCollection and AddCollection can use it at any time.
        /// </summary>
        private global::System.Collections.Generic.Dictionary<string, global::System.Collections.IList> collectionDictionary = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.IList>();
    }
}

namespace Torderel.Inst.Contract.V1_0 {
    /// <summary>
    /// &lt;div&gt;&lt;p xmlns=&quot;http://www.w3.org/1999/xhtml&quot;&gt;Inhalt der steuerlichen Daten im Finanzamtsdirektor. Struktur und Format der Anzeigedaten des amtlichen Gerichtsverzeichnisses.&lt;/p&gt;&lt;/div&gt;
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [global::System.SerializableAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.Inst.Contract.V1_0.GerDetail", Namespace="http://xml.torderel.de/inst/v01")]
    [global::System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [global::Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.GerDetail")]
    [global::System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class GerDetail : global::System.ComponentModel.INotifyPropertyChanged, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ICloneable, System.ComponentModel.IEditableObject, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {
        
        private byte kategorieOrdentlichesGerichtField;
        
        /// <summary>
        /// While this is false, XmlSerializer leaves KategorieOrdentlichesGericht out of the XML. A
        /// byte cannot be null, so this flag is how "absent" is told apart from 0.
        /// </summary>
        private bool kategorieOrdentlichesGerichtFieldSpecified;
        
        private byte merkmalMahnverfahrenField;
        
        private bool merkmalMahnverfahrenFieldSpecified;
        
        private byte merkmalKfHField;
        
        private bool merkmalKfHFieldSpecified;
        
        private GerDetailZuordnungen zuordnungenField;
        private global::System.Collections.Generic.Dictionary<string, global::System.Collections.IList> collectionDictionary = new global::System.Collections.Generic.Dictionary<string, global::System.Collections.IList>();
        private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        /// <summary>
        /// BeginEdit stores its snapshot here. A non-null value means an edit is in progress, and
        /// Clone then returns it instead of a fresh copy.
        /// </summary>
        private GerDetail _clone;
        private AktionTyp _action;

        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Description="Datenelement 466", ShortHandExpression="NUMKURZ", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Standard, DeId="466")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(466, "Torderel.Inst.Contract.V1_0")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte KategorieOrdentlichesGericht {
            get {
                return this.kategorieOrdentlichesGerichtField;
            }
            set {
                if ((value != this.KategorieOrdentlichesGericht)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.kategorieOrdentlichesGerichtField = value;
                    this.NotifyPropertyChanged("KategorieOrdentlichesGericht");
                }
                // This runs even on an unchanged value, so assigning 0 to a new object raises no
                // change but makes the element appear in the XML as 0. The same holds for
                // MerkmalMahnverfahren and MerkmalKfH.
                this.KategorieOrdentlichesGerichtSpecified = true;
            }
        }
        
        /// <summary>
        /// <see cref="Torderel.Inst.Contract.V1_0.GerDetail.KategorieOrdentlichesGericht" />
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KategorieOrdentlichesGerichtSpecified {
            get {
                return this.kategorieOrdentlichesGerichtFieldSpecified;
            }
            set {
                this.kategorieOrdentlichesGerichtFieldSpecified = value;
            }
        }
        
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Description="Datenelement 1913", ShortHandExpression="ID01", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Standard, DeId="1913")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(1913, "Torderel.Inst.Contract.V1_0")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte MerkmalMahnverfahren {
            get {
                return this.merkmalMahnverfahrenField;
            }
            set {
                if ((value != this.MerkmalMahnverfahren)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.merkmalMahnverfahrenField = value;
                    this.NotifyPropertyChanged("MerkmalMahnverfahren");
                }
                this.MerkmalMahnverfahrenSpecified = true;
            }
        }
        
        /// <summary>
        /// <see cref="Torderel.Inst.Contract.V1_0.GerDetail.MerkmalMahnverfahren" />
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MerkmalMahnverfahrenSpecified {
            get {
                return this.merkmalMahnverfahrenFieldSpecified;
            }
            set {
                this.merkmalMahnverfahrenFieldSpecified = value;
            }
        }
        
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Description="Datenelement 440", ShortHandExpression="KZVORH", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Standard, DeId="440")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(440, "Torderel.Inst.Contract.V1_0")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte MerkmalKfH {
            get {
                return this.merkmalKfHField;
            }
            set {
                if ((value != this.MerkmalKfH)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.merkmalKfHField = value;
                    this.NotifyPropertyChanged("MerkmalKfH");
                }
                this.MerkmalKfHSpecified = true;
            }
        }
        
        /// <summary>
        /// <see cref="Torderel.Inst.Contract.V1_0.GerDetail.MerkmalKfH" />
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MerkmalKfHSpecified {
            get {
                return this.merkmalKfHFieldSpecified;
            }
            set {
                this.merkmalKfHFieldSpecified = value;
            }
        }
        
        public GerDetailZuordnungen Zuordnungen {
            get {
                return this.zuordnungenField;
            }
            set {
                // There is no equality check, so setting the same instance again still marks a
                // change, and no PropertyChanged is raised. Null clears the reference without
                // marking a change or setting any parent.
                this.zuordnungenField = value;
                if ((value != null)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }

        /// <summary>
        /// <see cref="Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject.Parent" />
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
        
        #pragma warning disable 0067

        /// <summary>
        /// <see cref="System.ComponentModel.INotifyPropertyChanged.PropertyChanged" />
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        #pragma warning restore 0067

        /// <summary>
        /// <see cref="Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject.NotifyPropertyChanged(String)" />
        /// </summary>
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// <see cref="Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject.GetCollection(System.String)" />
        /// </summary>
        public virtual global::System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }

        /// <summary>
        /// <see cref="Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject.AddCollection(System.String, System.Collections.IList)" />
        /// </summary>
        public virtual void AddCollection(string key, global::System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        #region ICloneable Members

        /// <summary>
        /// <see cref="System.ICloneable.Clone()" />
        /// </summary>
        public virtual object Clone() {
            // Outside an edit, each call makes a new copy. Inside an edit, every call returns the
            // same snapshot object, so changing the result also changes what CancelEdit restores.
            if ((this._clone == null)) {
                return SddHelper.Clone(this);
            }
            return this._clone;
        }
        
        #endregion
        
        #region IEditableObject Members

        /// <summary>
        /// <see cref="System.ComponentModel.IEditableObject.BeginEdit()" />
        /// </summary>
        public virtual void BeginEdit() {
            // Only the first BeginEdit takes a snapshot; further calls until EndEdit or CancelEdit
            // keep the earlier one. The snapshot is taken while _clone is still null, so Clone
            // makes a fresh copy rather than returning an old snapshot.
            if ((this._clone == null)) {
                this._clone = ((GerDetail)(this.Clone()));
                // The action recorded at edit start is kept as its own Clone(), so CancelEdit can
                // put it back; null means none was recorded.
                this._action = SddHelper.GetAction(this);
                if ((this._action != null)) {
                    this._action = ((AktionTyp)(this._action.Clone()));
                }
            }
        }

        /// <summary>
        /// <see cref="System.ComponentModel.IEditableObject.EndEdit()" />
        /// </summary>
        public virtual void EndEdit() {
            // The current values and recorded state are kept. Only the snapshot and saved action
            // are dropped, so the next BeginEdit takes a new snapshot.
            this._clone = null;
            this._action = null;
        }

        /// <summary>
        /// <see cref="System.ComponentModel.IEditableObject.CancelEdit()" />
        /// </summary>
        public virtual void CancelEdit() {
            if (this._clone == null) {
                return;
            }
            // This needs a preceding BeginEdit, because _clone is the source of the restored
            // values.
            SddHelper.Copy(this._clone, this);
            this._clone = null;
            // After the values are restored, the change record is undone. An Aendern action saved
            // at BeginEdit is then added back, so an object already marked as changed before the
            // edit stays marked.
            ManageObjectState(AktionArt.Aendern, true);
            if ((this._action != null)) {
                // A saved action of any other type is dropped rather than restored.
                if ((this._action.Typ == AktionArt.Aendern)) {
                    ((AktionTypCollection)(this.GetCollection(typeof(AktionTyp).ToString()))).Add(this._action);
                }
                this._action = null;
            }
        }
        #endregion
        
        /// <summary>
        /// Overwrites the <see cref="Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject.ManageObjectState(AktionArt, bool)" /> method for an special action mode.
        /// See <see cref="Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject.ManageObjectState(AktionArt, bool)" />.
        /// </summary>
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
        
        /// <summary>
        /// <see cref="Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject.Delete()" />
        /// </summary>
        public virtual void Delete() {
            // Only the list registered under GerDetail's full type name is used; if none is
            // registered, Delete does nothing. Children and the parent link are left untouched.
            System.Collections.IList collection = this.GetCollection(typeof(GerDetail).FullName);

            if ((collection != null)) {

                // remove element from collection
                collection.Remove(this);
            }
        }
    }
}

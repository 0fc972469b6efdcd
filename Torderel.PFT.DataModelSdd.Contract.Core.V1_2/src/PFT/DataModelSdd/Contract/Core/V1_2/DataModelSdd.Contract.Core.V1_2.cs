#pragma warning disable 1591

namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2 {
    using System.Xml.Serialization;
    
    
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.KategorieTypCollection")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.KategorieTypCollection")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
    public class KategorieTypCollection : System.ComponentModel.BindingList<KategorieTyp>, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject {
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        private bool _cancelNewHasBeenCalled = false;
        
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        public System.Type ElementType {
            get {
                return typeof(KategorieTyp);
            }
        }
        
        public KategorieTyp this[int idx] {
            get {
                return this.Items[idx];
            }
            set {
                KategorieTyp oldItem = this.Items[idx];
                base[idx] = value;
                if ((value != null)) {
                    value.Parent = this;
                }
                if (!object.ReferenceEquals(oldItem, value)) {
                    if ((oldItem != null)) {
                        oldItem.ManageObjectState(AktionArt.Loeschen, false);
                    }
                    if ((value != null)) {
                        value.ManageObjectState(AktionArt.Einfuegen, false);
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return _parent;
            }
            set {
                _parent = value;
                _parent.AddCollection(this.ElementType.ToString(), this);
            }
        }
        
        public override void CancelNew(int itemIndex) {
            _cancelNewHasBeenCalled = true;
            base.CancelNew(itemIndex);
        }
        
        public void CancelNew(KategorieTyp item) {
            this.CancelNew(this.IndexOf(item));
        }
        
        public override void EndNew(int itemIndex) {
            base.EndNew(itemIndex);
            if (((_cancelNewHasBeenCalled == false) 
                        && ((itemIndex >= 0) 
                        && ((this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null) == true)))) {
                this.Items[itemIndex].EndEdit();
            }
            _cancelNewHasBeenCalled = false;
        }
        
        public void EndNew(KategorieTyp item) {
            this.EndNew(this.IndexOf(item));
        }
        
        protected override void InsertItem(int index, KategorieTyp item) {
            _cancelNewHasBeenCalled = false;
            item.Parent = this;
            base.InsertItem(index, item);
            item.ManageObjectState(AktionArt.Einfuegen, false);
        }
        
        protected override void RemoveItem(int index) {
            this[index].ManageObjectState(AktionArt.Loeschen, false);
            base.RemoveItem(index);
        }
        
        
        protected virtual void ApplySortCore(System.ComponentModel.PropertyDescriptor prop, System.ComponentModel.ListSortDescription direction) {
        }
        
        protected override void RemoveSortCore() {
        }
        
        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((collectionDictionary.ContainsKey(key) == false)) {
                collectionDictionary.Add(key, collection);
            }
        }
    }
    
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.KanzleiunternehmenTypCollection")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.KanzleiunternehmenTypCollection")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
    public class KanzleiunternehmenTypCollection : System.ComponentModel.BindingList<KanzleiunternehmenTyp>, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject {
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        private bool _cancelNewHasBeenCalled = false;
        
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        public System.Type ElementType {
            get {
                return typeof(KanzleiunternehmenTyp);
            }
        }
        
        public KanzleiunternehmenTyp this[int idx] {
            get {
                return this.Items[idx];
            }
            set {
                KanzleiunternehmenTyp oldItem = this.Items[idx];
                base[idx] = value;
                if ((value != null)) {
                    value.Parent = this;
                }
                if (!object.ReferenceEquals(oldItem, value)) {
                    if ((oldItem != null)) {
                        oldItem.ManageObjectState(AktionArt.Loeschen, false);
                    }
                    if ((value != null)) {
                        value.ManageObjectState(AktionArt.Einfuegen, false);
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return _parent;
            }
            set {
                _parent = value;
                _parent.AddCollection(this.ElementType.ToString(), this);
            }
        }
        
        public override void CancelNew(int itemIndex) {
            _cancelNewHasBeenCalled = true;
            base.CancelNew(itemIndex);
        }
        
        public void CancelNew(KanzleiunternehmenTyp item) {
            this.CancelNew(this.IndexOf(item));
        }
        
        public override void EndNew(int itemIndex) {
            base.EndNew(itemIndex);
            if (((_cancelNewHasBeenCalled == false) 
                        && ((itemIndex >= 0) 
                        && ((this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null) == true)))) {
                this.Items[itemIndex].EndEdit();
            }
            _cancelNewHasBeenCalled = false;
        }
        
        public void EndNew(KanzleiunternehmenTyp item) {
            this.EndNew(this.IndexOf(item));
        }
        
        protected override void InsertItem(int index, KanzleiunternehmenTyp item) {
            _cancelNewHasBeenCalled = false;
            item.Parent = this;
            base.InsertItem(index, item);
            item.ManageObjectState(AktionArt.Einfuegen, false);
        }
        
        protected override void RemoveItem(int index) {
            this[index].ManageObjectState(AktionArt.Loeschen, false);
            base.RemoveItem(index);
        }
        
        
        protected virtual void ApplySortCore(System.ComponentModel.PropertyDescriptor prop, System.ComponentModel.ListSortDescription direction) {
        }
        
        protected override void RemoveSortCore() {
        }
        
        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((collectionDictionary.ContainsKey(key) == false)) {
                collectionDictionary.Add(key, collection);
            }
        }
        
        /// <summary>
        /// Liefert das Collectionelement mit der angegebenen ID zurück, anderenfalls null
        /// </summary>
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddMethodInfoAttribute(PrimaryKey="ID", Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddMethodStyleEnum.Search)]
        public KanzleiunternehmenTyp GetByID(System.Guid ID) {
            for (int i=0; (i < this.Count); i = (i + 1)) {
                if ((ID == this[i].ID)) {
                    return this[i];
                }
            }
            return null;
        }
        
        /// <summary>
        /// Liefert das Collectionelement mit der angegebenen Nummer zurück, anderenfalls null
        /// </summary>
        public KanzleiunternehmenTyp GetByNummer(uint Nummer) {
            for (int i=0; (i < this.Count); i = (i + 1)) {
                if ((Nummer == this[i].Nummer)) {
                    return this[i];
                }
            }
            return null;
        }
    }
    
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.MandantTypCollection")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.MandantTypCollection")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
    public class MandantTypCollection : System.ComponentModel.BindingList<MandantTyp>, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject {
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        private bool _cancelNewHasBeenCalled = false;
        
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        public System.Type ElementType {
            get {
                return typeof(MandantTyp);
            }
        }
        
        public MandantTyp this[int idx] {
            get {
                return this.Items[idx];
            }
            set {
                MandantTyp oldItem = this.Items[idx];
                base[idx] = value;
                if ((value != null)) {
                    value.Parent = this;
                }
                if (!object.ReferenceEquals(oldItem, value)) {
                    if ((oldItem != null)) {
                        oldItem.ManageObjectState(AktionArt.Loeschen, false);
                    }
                    if ((value != null)) {
                        value.ManageObjectState(AktionArt.Einfuegen, false);
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return _parent;
            }
            set {
                _parent = value;
                _parent.AddCollection(this.ElementType.ToString(), this);
            }
        }
        
        public override void CancelNew(int itemIndex) {
            _cancelNewHasBeenCalled = true;
            base.CancelNew(itemIndex);
        }
        
        public void CancelNew(MandantTyp item) {
            this.CancelNew(this.IndexOf(item));
        }
        
        public override void EndNew(int itemIndex) {
            base.EndNew(itemIndex);
            if (((_cancelNewHasBeenCalled == false) 
                        && ((itemIndex >= 0) 
                        && ((this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null) == true)))) {
                this.Items[itemIndex].EndEdit();
            }
            _cancelNewHasBeenCalled = false;
        }
        
        public void EndNew(MandantTyp item) {
            this.EndNew(this.IndexOf(item));
        }
        
        protected override void InsertItem(int index, MandantTyp item) {
            _cancelNewHasBeenCalled = false;
            item.Parent = this;
            base.InsertItem(index, item);
            item.ManageObjectState(AktionArt.Einfuegen, false);
        }
        
        protected override void RemoveItem(int index) {
            this[index].ManageObjectState(AktionArt.Loeschen, false);
            base.RemoveItem(index);
        }
        
        
        protected virtual void ApplySortCore(System.ComponentModel.PropertyDescriptor prop, System.ComponentModel.ListSortDescription direction) {
        }
        
        protected override void RemoveSortCore() {
        }
        
        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((collectionDictionary.ContainsKey(key) == false)) {
                collectionDictionary.Add(key, collection);
            }
        }
        
        /// <summary>
        /// Liefert das Collectionelement mit der angegebenen Nummer zurück, anderenfalls null
        /// </summary>
        public MandantTyp GetByNummer(ulong Nummer) {
            for (int i=0; (i < this.Count); i = (i + 1)) {
                if ((Nummer == this[i].Nummer)) {
                    return this[i];
                }
            }
            return null;
        }
        
        /// <summary>
        /// Liefert das Collectionelement mit der angegebenen ID zurück, anderenfalls null
        /// </summary>
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddMethodInfoAttribute(PrimaryKey="ID", Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddMethodStyleEnum.Search)]
        public MandantTyp GetByID(System.Guid ID) {
            for (int i=0; (i < this.Count); i = (i + 1)) {
                if ((ID == this[i].ID)) {
                    return this[i];
                }
            }
            return null;
        }
    }
    
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.SachgebietTypZugeordneterMandant")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.sdd-schema.example/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.SachgebietTypZugeordneterMandant")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class SachgebietTypZugeordneterMandant : Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, System.ComponentModel.IEditableObject, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        private System.Guid idField;
        
        private System.DateTime aenderungsTimestampField;
        
        private bool aenderungsTimestampFieldSpecified;
        
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        private SachgebietTypZugeordneterMandant _clone;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public bool IDSpecified {
            get {
                return (this.ID != System.Guid.Empty);
            }
            set {
            }
        }
        
        [Torderel.Framework.Dataelements.DataelementAttribute(2358, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Description, ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.Guid ID {
            get {
                return this.idField;
            }
            set {
                if ((value != this.ID)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.idField = value;
                    this.NotifyPropertyChanged("ID");
                }
                this.IDSpecified = true;
            }
        }
        
        [Torderel.Framework.Dataelements.DataelementAttribute(692, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Timestamp, ShortHandExpression="TIME_S", DeId="692", Description="Datenelement 692")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime AenderungsTimestamp {
            get {
                return this.aenderungsTimestampField;
            }
            set {
                if ((value != this.AenderungsTimestamp)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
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
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return _parent;
            }
            set {
                _parent = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((collectionDictionary.ContainsKey(key) == false)) {
                collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual void NotifyPropertyChanged(string info) {
            if ((PropertyChanged != null)) {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        
        public virtual object Clone() {
            return SddHelper.Clone(this);
        }
        
        public virtual void BeginEdit() {
            if ((_clone == null)) {
                _clone = ((SachgebietTypZugeordneterMandant)(this.Clone()));
            }
        }
        
        public virtual void EndEdit() {
            _clone = null;
        }
        
        public virtual void CancelEdit() {
            SddHelper.Copy(_clone, this);
            _clone = null;
            this.ManageObjectState(AktionArt.Aendern, true);
        }
        
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
        
        public virtual void Delete() {
            System.Collections.IList Collection = GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.SachgebietTypZugeordneterMandant");
            if ((Collection != null)) {
                Collection.Remove(this);
            }
        }
    }
    
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.UnternehmenTypCollection")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.UnternehmenTypCollection")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
    public class UnternehmenTypCollection : System.ComponentModel.BindingList<UnternehmenTyp>, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject {
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        private bool _cancelNewHasBeenCalled = false;
        
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        public System.Type ElementType {
            get {
                return typeof(UnternehmenTyp);
            }
        }
        
        public UnternehmenTyp this[int idx] {
            get {
                return this.Items[idx];
            }
            set {
                UnternehmenTyp oldItem = this.Items[idx];
                base[idx] = value;
                if ((value != null)) {
                    value.Parent = this;
                }
                if (!object.ReferenceEquals(oldItem, value)) {
                    if ((oldItem != null)) {
                        oldItem.ManageObjectState(AktionArt.Loeschen, false);
                    }
                    if ((value != null)) {
                        value.ManageObjectState(AktionArt.Einfuegen, false);
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return _parent;
            }
            set {
                _parent = value;
                _parent.AddCollection(this.ElementType.ToString(), this);
            }
        }
        
        public override void CancelNew(int itemIndex) {
            _cancelNewHasBeenCalled = true;
            base.CancelNew(itemIndex);
        }
        
        public void CancelNew(UnternehmenTyp item) {
            this.CancelNew(this.IndexOf(item));
        }
        
        public override void EndNew(int itemIndex) {
            base.EndNew(itemIndex);
            if (((_cancelNewHasBeenCalled == false) 
                        && ((itemIndex >= 0) 
                        && ((this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null) == true)))) {
                this.Items[itemIndex].EndEdit();
            }
            _cancelNewHasBeenCalled = false;
        }
        
        public void EndNew(UnternehmenTyp item) {
            this.EndNew(this.IndexOf(item));
        }
        
        protected override void InsertItem(int index, UnternehmenTyp item) {
            _cancelNewHasBeenCalled = false;
            item.Parent = this;
            base.InsertItem(index, item);
            item.ManageObjectState(AktionArt.Einfuegen, false);
        }
        
        protected override void RemoveItem(int index) {
            this[index].ManageObjectState(AktionArt.Loeschen, false);
            base.RemoveItem(index);
        }
        
        
        protected virtual void ApplySortCore(System.ComponentModel.PropertyDescriptor prop, System.ComponentModel.ListSortDescription direction) {
        }
        
        protected override void RemoveSortCore() {
        }
        
        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((collectionDictionary.ContainsKey(key) == false)) {
                collectionDictionary.Add(key, collection);
            }
        }
        
        /// <summary>
        /// Liefert das Collectionelement mit der angegebenen ID zurück, anderenfalls null
        /// </summary>
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddMethodInfoAttribute(PrimaryKey="ID", Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddMethodStyleEnum.Search)]
        public UnternehmenTyp GetByID(System.Guid ID) {
            for (int i=0; (i < this.Count); i = (i + 1)) {
                if ((ID == this[i].ID)) {
                    return this[i];
                }
            }
            return null;
        }
    }
    
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.PersonTypCollection")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.PersonTypCollection")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
    public class PersonTypCollection : System.ComponentModel.BindingList<PersonTyp>, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject {
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        private bool _cancelNewHasBeenCalled = false;
        
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        public System.Type ElementType {
            get {
                return typeof(PersonTyp);
            }
        }
        
        public PersonTyp this[int idx] {
            get {
                return this.Items[idx];
            }
            set {
                PersonTyp oldItem = this.Items[idx];
                base[idx] = value;
                if ((value != null)) {
                    value.Parent = this;
                }
                if (!object.ReferenceEquals(oldItem, value)) {
                    if ((oldItem != null)) {
                        oldItem.ManageObjectState(AktionArt.Loeschen, false);
                    }
                    if ((value != null)) {
                        value.ManageObjectState(AktionArt.Einfuegen, false);
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return _parent;
            }
            set {
                _parent = value;
                _parent.AddCollection(this.ElementType.ToString(), this);
            }
        }
        
        public override void CancelNew(int itemIndex) {
            _cancelNewHasBeenCalled = true;
            base.CancelNew(itemIndex);
        }
        
        public void CancelNew(PersonTyp item) {
            this.CancelNew(this.IndexOf(item));
        }
        
        public override void EndNew(int itemIndex) {
            base.EndNew(itemIndex);
            if (((_cancelNewHasBeenCalled == false) 
                        && ((itemIndex >= 0) 
                        && ((this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null) == true)))) {
                this.Items[itemIndex].EndEdit();
            }
            _cancelNewHasBeenCalled = false;
        }
        
        public void EndNew(PersonTyp item) {
            this.EndNew(this.IndexOf(item));
        }
        
        protected override void InsertItem(int index, PersonTyp item) {
            _cancelNewHasBeenCalled = false;
            item.Parent = this;
            base.InsertItem(index, item);
            item.ManageObjectState(AktionArt.Einfuegen, false);
        }
        
        protected override void RemoveItem(int index) {
            this[index].ManageObjectState(AktionArt.Loeschen, false);
            base.RemoveItem(index);
        }
        
        
        protected virtual void ApplySortCore(System.ComponentModel.PropertyDescriptor prop, System.ComponentModel.ListSortDescription direction) {
        }
        
        protected override void RemoveSortCore() {
        }
        
        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((collectionDictionary.ContainsKey(key) == false)) {
                collectionDictionary.Add(key, collection);
            }
        }
        
        /// <summary>
        /// Liefert das Collectionelement mit der angegebenen ID zurück, anderenfalls null
        /// </summary>
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddMethodInfoAttribute(PrimaryKey="ID", Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddMethodStyleEnum.Search)]
        public PersonTyp GetByID(System.Guid ID) {
            for (int i=0; (i < this.Count); i = (i + 1)) {
                if ((ID == this[i].ID)) {
                    return this[i];
                }
            }
            return null;
        }
    }
    
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.AdresseTypCollection")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.AdresseTypCollection")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
    public class AdresseTypCollection : System.ComponentModel.BindingList<AdresseTyp>, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject {
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        private bool _cancelNewHasBeenCalled = false;
        
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        public System.Type ElementType {
            get {
                return typeof(AdresseTyp);
            }
        }
        
        public AdresseTyp this[int idx] {
            get {
                return this.Items[idx];
            }
            set {
                AdresseTyp oldItem = this.Items[idx];
                base[idx] = value;
                if ((value != null)) {
                    value.Parent = this;
                }
                if (!object.ReferenceEquals(oldItem, value)) {
                    if ((oldItem != null)) {
                        oldItem.ManageObjectState(AktionArt.Loeschen, false);
                    }
                    if ((value != null)) {
                        value.ManageObjectState(AktionArt.Einfuegen, false);
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return _parent;
            }
            set {
                _parent = value;
                _parent.AddCollection(this.ElementType.ToString(), this);
            }
        }
        
        public override void CancelNew(int itemIndex) {
            _cancelNewHasBeenCalled = true;
            base.CancelNew(itemIndex);
        }
        
        public void CancelNew(AdresseTyp item) {
            this.CancelNew(this.IndexOf(item));
        }
        
        public override void EndNew(int itemIndex) {
            base.EndNew(itemIndex);
            if (((_cancelNewHasBeenCalled == false) 
                        && ((itemIndex >= 0) 
                        && ((this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null) == true)))) {
                this.Items[itemIndex].EndEdit();
            }
            _cancelNewHasBeenCalled = false;
        }
        
        public void EndNew(AdresseTyp item) {
            this.EndNew(this.IndexOf(item));
        }
        
        protected override void InsertItem(int index, AdresseTyp item) {
            _cancelNewHasBeenCalled = false;
            item.Parent = this;
            base.InsertItem(index, item);
            item.ManageObjectState(AktionArt.Einfuegen, false);
        }
        
        protected override void RemoveItem(int index) {
            this[index].ManageObjectState(AktionArt.Loeschen, false);
            base.RemoveItem(index);
        }
        
        
        protected virtual void ApplySortCore(System.ComponentModel.PropertyDescriptor prop, System.ComponentModel.ListSortDescription direction) {
        }
        
        protected override void RemoveSortCore() {
        }
        
        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((collectionDictionary.ContainsKey(key) == false)) {
                collectionDictionary.Add(key, collection);
            }
        }
        
        /// <summary>
        /// Liefert das Collectionelement mit der angegebenen ID zurück, anderenfalls null
        /// </summary>
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddMethodInfoAttribute(PrimaryKey="ID", Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddMethodStyleEnum.Search)]
        public AdresseTyp GetByID(System.Guid ID) {
            for (int i=0; (i < this.Count); i = (i + 1)) {
                if ((ID == this[i].ID)) {
                    return this[i];
                }
            }
            return null;
        }
    }
    
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.KontaktTypCollection")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.KontaktTypCollection")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
    public class KontaktTypCollection : System.ComponentModel.BindingList<KontaktTyp>, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject {
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        private bool _cancelNewHasBeenCalled = false;
        
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        public System.Type ElementType {
            get {
                return typeof(KontaktTyp);
            }
        }
        
        public KontaktTyp this[int idx] {
            get {
                return this.Items[idx];
            }
            set {
                KontaktTyp oldItem = this.Items[idx];
                base[idx] = value;
                if ((value != null)) {
                    value.Parent = this;
                }
                if (!object.ReferenceEquals(oldItem, value)) {
                    if ((oldItem != null)) {
                        oldItem.ManageObjectState(AktionArt.Loeschen, false);
                    }
                    if ((value != null)) {
                        value.ManageObjectState(AktionArt.Einfuegen, false);
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return _parent;
            }
            set {
                _parent = value;
                _parent.AddCollection(this.ElementType.ToString(), this);
            }
        }
        
        public override void CancelNew(int itemIndex) {
            _cancelNewHasBeenCalled = true;
            base.CancelNew(itemIndex);
        }
        
        public void CancelNew(KontaktTyp item) {
            this.CancelNew(this.IndexOf(item));
        }
        
        public override void EndNew(int itemIndex) {
            base.EndNew(itemIndex);
            if (((_cancelNewHasBeenCalled == false) 
                        && ((itemIndex >= 0) 
                        && ((this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null) == true)))) {
                this.Items[itemIndex].EndEdit();
            }
            _cancelNewHasBeenCalled = false;
        }
        
        public void EndNew(KontaktTyp item) {
            this.EndNew(this.IndexOf(item));
        }
        
        protected override void InsertItem(int index, KontaktTyp item) {
            _cancelNewHasBeenCalled = false;
            item.Parent = this;
            base.InsertItem(index, item);
            item.ManageObjectState(AktionArt.Einfuegen, false);
        }
        
        protected override void RemoveItem(int index) {
            this[index].ManageObjectState(AktionArt.Loeschen, false);
            base.RemoveItem(index);
        }
        
        
        protected virtual void ApplySortCore(System.ComponentModel.PropertyDescriptor prop, System.ComponentModel.ListSortDescription direction) {
        }
        
        protected override void RemoveSortCore() {
        }
        
        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((collectionDictionary.ContainsKey(key) == false)) {
                collectionDictionary.Add(key, collection);
            }
        }
        
        /// <summary>
        /// Liefert das Collectionelement mit der angegebenen ID zurück, anderenfalls null
        /// </summary>
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddMethodInfoAttribute(PrimaryKey="ID", Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddMethodStyleEnum.Search)]
        public KontaktTyp GetByID(System.Guid ID) {
            for (int i=0; (i < this.Count); i = (i + 1)) {
                if ((ID == this[i].ID)) {
                    return this[i];
                }
            }
            return null;
        }
    }
}

#pragma warning restore 1591

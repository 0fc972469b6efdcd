namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2 {
    using System.Xml.Serialization;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Collections.Generic;
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;

    /// <summary>
    /// Collection of AnschriftTyp objects, in the form of the generated contract collections.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.AnschriftTypCollection")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.AnschriftTypCollection")]
    public class AnschriftTypCollection : System.ComponentModel.BindingList<AnschriftTyp>, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject {
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        private bool _cancelNewHasBeenCalled;
        
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        public System.Type ElementType {
            get {
                return typeof(AnschriftTyp);
            }
        }
        
        public AnschriftTyp this[int idx] {
            get {
                return this.Items[idx];
            }
            set {
                AnschriftTyp oldItem = this.Items[idx];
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
        
        public void CancelNew(AnschriftTyp item) {
            ((BindingList<AnschriftTyp>)(this)).CancelNew(base.IndexOf(item));
        }
        
        public override void EndNew(int itemIndex) {
            base.EndNew(itemIndex);
            if (((_cancelNewHasBeenCalled == false) 
                        && ((itemIndex >= 0) 
                        && (this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null)))) {
                this.Items[itemIndex].EndEdit();
            }
            _cancelNewHasBeenCalled = false;
        }
        
        public void EndNew(AnschriftTyp item) {
            ((BindingList<AnschriftTyp>)(this)).EndNew(base.IndexOf(item));
        }
        
        protected override void InsertItem(int index, AnschriftTyp item) {
            _cancelNewHasBeenCalled = false;
            item.Parent = this;
            base.InsertItem(index, item);
            item.ManageObjectState(AktionArt.Einfuegen, false);
        }
        
        protected override void RemoveItem(int index) {
            this[index].ManageObjectState(AktionArt.Loeschen, false);
            base.RemoveItem(index);
        }
        
        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddMethodInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddMethodStyleEnum.PrimaryIndex, PrimaryKey="ID")]
        public AnschriftTyp GetByID(System.Guid ID) {
            for (int n = 0; (n < this.Count); n = (n + 1)) {
                if ((ID == this[n].ID)) {
                    return this[n];
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Collection of KommunikationsVerbindungTyp objects, in the form of the generated contract collections.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.KommunikationsVerbindungTypCollection")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.KommunikationsVerbindungTypCollection")]
    public class KommunikationsVerbindungTypCollection : System.ComponentModel.BindingList<KommunikationsVerbindungTyp>, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject {
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        private bool _cancelNewHasBeenCalled;
        
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        public System.Type ElementType {
            get {
                return typeof(KommunikationsVerbindungTyp);
            }
        }
        
        public KommunikationsVerbindungTyp this[int idx] {
            get {
                return this.Items[idx];
            }
            set {
                KommunikationsVerbindungTyp oldItem = this.Items[idx];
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
        
        public void CancelNew(KommunikationsVerbindungTyp item) {
            ((BindingList<KommunikationsVerbindungTyp>)(this)).CancelNew(base.IndexOf(item));
        }
        
        public override void EndNew(int itemIndex) {
            base.EndNew(itemIndex);
            if (((_cancelNewHasBeenCalled == false) 
                        && ((itemIndex >= 0) 
                        && (this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null)))) {
                this.Items[itemIndex].EndEdit();
            }
            _cancelNewHasBeenCalled = false;
        }
        
        public void EndNew(KommunikationsVerbindungTyp item) {
            ((BindingList<KommunikationsVerbindungTyp>)(this)).EndNew(base.IndexOf(item));
        }
        
        protected override void InsertItem(int index, KommunikationsVerbindungTyp item) {
            _cancelNewHasBeenCalled = false;
            item.Parent = this;
            base.InsertItem(index, item);
            item.ManageObjectState(AktionArt.Einfuegen, false);
        }
        
        protected override void RemoveItem(int index) {
            this[index].ManageObjectState(AktionArt.Loeschen, false);
            base.RemoveItem(index);
        }
        
        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddMethodInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddMethodStyleEnum.PrimaryIndex, PrimaryKey="KommunikationID")]
        public KommunikationsVerbindungTyp GetByKommunikationID(System.Guid KommunikationID) {
            for (int n = 0; (n < this.Count); n = (n + 1)) {
                if ((KommunikationID == this[n].KommunikationID)) {
                    return this[n];
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Collection of BankverbindungsTyp objects, in the form of the generated contract collections.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.BankverbindungsTypCollection")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.BankverbindungsTypCollection")]
    public class BankverbindungsTypCollection : System.ComponentModel.BindingList<BankverbindungsTyp>, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject {
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        private bool _cancelNewHasBeenCalled;
        
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        public System.Type ElementType {
            get {
                return typeof(BankverbindungsTyp);
            }
        }
        
        public BankverbindungsTyp this[int idx] {
            get {
                return this.Items[idx];
            }
            set {
                BankverbindungsTyp oldItem = this.Items[idx];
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
        
        public void CancelNew(BankverbindungsTyp item) {
            ((BindingList<BankverbindungsTyp>)(this)).CancelNew(base.IndexOf(item));
        }
        
        public override void EndNew(int itemIndex) {
            base.EndNew(itemIndex);
            if (((_cancelNewHasBeenCalled == false) 
                        && ((itemIndex >= 0) 
                        && (this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null)))) {
                this.Items[itemIndex].EndEdit();
            }
            _cancelNewHasBeenCalled = false;
        }
        
        public void EndNew(BankverbindungsTyp item) {
            ((BindingList<BankverbindungsTyp>)(this)).EndNew(base.IndexOf(item));
        }
        
        protected override void InsertItem(int index, BankverbindungsTyp item) {
            _cancelNewHasBeenCalled = false;
            item.Parent = this;
            base.InsertItem(index, item);
            item.ManageObjectState(AktionArt.Einfuegen, false);
        }
        
        protected override void RemoveItem(int index) {
            this[index].ManageObjectState(AktionArt.Loeschen, false);
            base.RemoveItem(index);
        }
        
        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddMethodInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddMethodStyleEnum.PrimaryIndex, PrimaryKey="ID")]
        public BankverbindungsTyp GetByID(System.Guid ID) {
            for (int n = 0; (n < this.Count); n = (n + 1)) {
                if ((ID == this[n].ID)) {
                    return this[n];
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Collection of BeziehungTyp objects, in the form of the generated contract collections.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.BeziehungTypCollection")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.BeziehungTypCollection")]
    public class BeziehungTypCollection : System.ComponentModel.BindingList<BeziehungTyp>, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject {
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        private bool _cancelNewHasBeenCalled;
        
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        public System.Type ElementType {
            get {
                return typeof(BeziehungTyp);
            }
        }
        
        public BeziehungTyp this[int idx] {
            get {
                return this.Items[idx];
            }
            set {
                BeziehungTyp oldItem = this.Items[idx];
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
        
        public void CancelNew(BeziehungTyp item) {
            ((BindingList<BeziehungTyp>)(this)).CancelNew(base.IndexOf(item));
        }
        
        public override void EndNew(int itemIndex) {
            base.EndNew(itemIndex);
            if (((_cancelNewHasBeenCalled == false) 
                        && ((itemIndex >= 0) 
                        && (this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null)))) {
                this.Items[itemIndex].EndEdit();
            }
            _cancelNewHasBeenCalled = false;
        }
        
        public void EndNew(BeziehungTyp item) {
            ((BindingList<BeziehungTyp>)(this)).EndNew(base.IndexOf(item));
        }
        
        protected override void InsertItem(int index, BeziehungTyp item) {
            _cancelNewHasBeenCalled = false;
            item.Parent = this;
            base.InsertItem(index, item);
            item.ManageObjectState(AktionArt.Einfuegen, false);
        }
        
        protected override void RemoveItem(int index) {
            this[index].ManageObjectState(AktionArt.Loeschen, false);
            base.RemoveItem(index);
        }
        
        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddMethodInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddMethodStyleEnum.PrimaryIndex, PrimaryKey="ID")]
        public BeziehungTyp GetByID(System.Guid ID) {
            for (int n = 0; (n < this.Count); n = (n + 1)) {
                if ((ID == this[n].ID)) {
                    return this[n];
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Collection of KommunikationTyp objects, in the form of the generated contract collections.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.KommunikationTypCollection")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.KommunikationTypCollection")]
    public class KommunikationTypCollection : System.ComponentModel.BindingList<KommunikationTyp>, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject {
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        private bool _cancelNewHasBeenCalled;
        
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        public System.Type ElementType {
            get {
                return typeof(KommunikationTyp);
            }
        }
        
        public KommunikationTyp this[int idx] {
            get {
                return this.Items[idx];
            }
            set {
                KommunikationTyp oldItem = this.Items[idx];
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
        
        public void CancelNew(KommunikationTyp item) {
            ((BindingList<KommunikationTyp>)(this)).CancelNew(base.IndexOf(item));
        }
        
        public override void EndNew(int itemIndex) {
            base.EndNew(itemIndex);
            if (((_cancelNewHasBeenCalled == false) 
                        && ((itemIndex >= 0) 
                        && (this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null)))) {
                this.Items[itemIndex].EndEdit();
            }
            _cancelNewHasBeenCalled = false;
        }
        
        public void EndNew(KommunikationTyp item) {
            ((BindingList<KommunikationTyp>)(this)).EndNew(base.IndexOf(item));
        }
        
        protected override void InsertItem(int index, KommunikationTyp item) {
            _cancelNewHasBeenCalled = false;
            item.Parent = this;
            base.InsertItem(index, item);
            item.ManageObjectState(AktionArt.Einfuegen, false);
        }
        
        protected override void RemoveItem(int index) {
            this[index].ManageObjectState(AktionArt.Loeschen, false);
            base.RemoveItem(index);
        }
        
        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddMethodInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddMethodStyleEnum.PrimaryIndex, PrimaryKey="ID")]
        public KommunikationTyp GetByID(System.Guid ID) {
            for (int n = 0; (n < this.Count); n = (n + 1)) {
                if ((ID == this[n].ID)) {
                    return this[n];
                }
            }
            return null;
        }
    }
}

namespace Torderel.Inst.Contract.V1_0 {
    using System;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    using Torderel.Framework.Validation;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.Inst.Contract.V1_0.EnvironmentInfoCollection")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.EnvironmentInfoCollection")]
    public class EnvironmentInfoCollection : System.ComponentModel.BindingList<EnvironmentInfo>, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject {
        
        private bool _cancelNewHasBeenCalled;
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        public System.Type ElementType {
            get {
                return typeof(EnvironmentInfo);
            }
        }
        
        public EnvironmentInfo this[int idx] {
            get {
                return this.Items[idx];
            }
            set {
                if ((this.Items[idx] != null)) {
                    this.Items[idx].ManageObjectState(AktionArt.Loeschen, false);
                }
                if ((value != null)) {
                    value.Parent = this;
                }
                base[idx] = value;
                if ((value != null)) {
                    value.ManageObjectState(AktionArt.Einfuegen, false);
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.BrowsableAttribute(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
                this._parent.AddCollection(this.ElementType.ToString(), this);
            }
        }
        
        public override void CancelNew(int itemIndex) {
            this._cancelNewHasBeenCalled = true;
            base.CancelNew(itemIndex);
        }
        
        public void CancelNew(EnvironmentInfo item) {
            this.CancelNew(this.IndexOf(item));
        }
        
        public override void EndNew(int itemIndex) {
            base.EndNew(itemIndex);
            if (((this._cancelNewHasBeenCalled == false) 
                        && ((itemIndex >= 0) 
                        && (this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null)))) {
                this.Items[itemIndex].EndEdit();
            }
            this._cancelNewHasBeenCalled = false;
        }
        
        public void EndNew(EnvironmentInfo item) {
            this.EndNew(this.IndexOf(item));
        }
        
        protected override void InsertItem(int index, EnvironmentInfo item) {
            this._cancelNewHasBeenCalled = false;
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
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
    }
}

namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2 {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Torderel.Framework.Validation;
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.VersicherungsTypCollection")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.VersicherungsTypCollection")]
    public class VersicherungsTypCollection : System.ComponentModel.BindingList<VersicherungsTyp>, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject {
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        private bool _cancelNewHasBeenCalled;
        
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        public System.Type ElementType
        {
            get
            {
                return typeof(VersicherungsTyp);
            }
        }
        
        public VersicherungsTyp this[int idx]
        {
            get
            {
                return this.Items[idx];
            }
            set
            {
                VersicherungsTyp oldItem = this.Items[idx];
                base[idx] = value;
                if ((value != null))
                {
                    value.Parent = this;
                }
                if (!object.ReferenceEquals(oldItem, value))
                {
                    if ((oldItem != null))
                    {
                        oldItem.ManageObjectState(AktionArt.Loeschen, false);
                    }
                    if ((value != null))
                    {
                        value.ManageObjectState(AktionArt.Einfuegen, false);
                    }
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent
        {
            get
            {
                return this._parent;
            }
            set
            {
                this._parent = value;
                this._parent.AddCollection(this.ElementType.ToString(), this);
            }
        }
        
        public override void CancelNew(int itemIndex)
        {
            this._cancelNewHasBeenCalled = true;
            base.CancelNew(itemIndex);
        }
        
        public void CancelNew(VersicherungsTyp item)
        {
            this.CancelNew(this.IndexOf(item));
        }
        
        public override void EndNew(int itemIndex)
        {
            base.EndNew(itemIndex);
            if ((((this._cancelNewHasBeenCalled == false) 
                        && (itemIndex >= 0)) 
                        && (this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null)))
            {
                this.Items[itemIndex].EndEdit();
            }
            this._cancelNewHasBeenCalled = false;
        }
        
        public void EndNew(VersicherungsTyp item)
        {
            this.EndNew(this.IndexOf(item));
        }
        
        protected override void InsertItem(int index, VersicherungsTyp item)
        {
            this._cancelNewHasBeenCalled = false;
            item.Parent = this;
            base.InsertItem(index, item);
            item.ManageObjectState(AktionArt.Einfuegen, false);
        }
        
        protected override void RemoveItem(int index)
        {
            this[index].ManageObjectState(AktionArt.Loeschen, false);
            base.RemoveItem(index);
        }
        
        protected virtual void ApplySortCore(System.ComponentModel.PropertyDescriptor prop, System.ComponentModel.ListSortDescription direction)
        {
            return;
        }
        
        protected override void RemoveSortCore()
        {
            return;
        }
        
        public virtual System.Collections.IList GetCollection(string key)
        {
            return Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection)
        {
            if ((this.collectionDictionary.ContainsKey(key) == false))
            {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public VersicherungsTyp GetByID(System.Guid ID)
        {
            for (int i = 0; (i < this.Count); i = (i + 1))
            {
                if ((ID == this[i].ID))
                {
                    return this[i];
                }
            }
            return null;
        }
    }
}

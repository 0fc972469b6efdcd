namespace Torderel.Inst.Contract.V1_0
{
    using System;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Torderel.Framework.Validation;
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    [GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
    [ValidationKeyAttribute("Torderel.Inst.Contract.KrankenkassegeschaeftsstelleCollection")]
    [XmlTypeAttribute(TypeName = "Torderel.Inst.Contract.V1_0.KrankenkassegeschaeftsstelleCollection")]
    public class KrankenkassegeschaeftsstelleCollection : BindingList<Krankenkassegeschaeftsstelle>, IDataObject
    {
        
        public new Type ElementType
        {
            get
            {
                return typeof(Krankenkassegeschaeftsstelle);
            } 
        }
        
        public  new Krankenkassegeschaeftsstelle this[int idx]
        {
            get
            {
                return Items[idx];
            }
            set
            {
                if (Items[idx] != null)
                    Items[idx].ManageObjectState(AktionArt.Loeschen, false);
                base[idx] = value;
                if (value != null)
                {
                    value.Parent = this;
                    value.ManageObjectState(AktionArt.Einfuegen, false);
                }
            } 
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public virtual IDataObject Parent
        {
            get
            {
                return _parent;
            } 
            set
            {
                _parent = value;
                _parent.AddCollection(ElementType.ToString(), this);
            } 
        }
        
        private bool _cancelNewHasBeenCalled = false;
        
        private Dictionary<string, System.Collections.IList> collectionDictionary = new Dictionary<string, System.Collections.IList>();
        
        private IDataObject _parent;
        
        public KrankenkassegeschaeftsstelleCollection() : 
            base()
        {
        }
        
        public override void CancelNew(int itemIndex)
        {
            _cancelNewHasBeenCalled = true;
            base.CancelNew(itemIndex);
        }
        public void CancelNew(Krankenkassegeschaeftsstelle item)
        {
            CancelNew(IndexOf(item));
        }
        
        
        public override void EndNew(int itemIndex)
        {
            base.EndNew(itemIndex);
            if ((_cancelNewHasBeenCalled == false) &&
                (itemIndex >= 0) && 
                (Items[itemIndex].GetType().GetInterface("IEditableObject") != null))
            {
                Items[itemIndex].EndEdit();
            }
            _cancelNewHasBeenCalled = false;
        }
        public void EndNew(Krankenkassegeschaeftsstelle item)
        {
            EndNew(IndexOf(item));
        }
        
        
        protected override void InsertItem(int index, Krankenkassegeschaeftsstelle item)
        {
            _cancelNewHasBeenCalled = false;
            item.Parent = this;
            base.InsertItem(index, item);
            item.ManageObjectState(AktionArt.Einfuegen, false);
        }
        
        
        protected override void RemoveItem(int index)
        {
            this[index].ManageObjectState(AktionArt.Loeschen, false);
            base.RemoveItem(index);
        }
        
        
        protected virtual void ApplySortCore(PropertyDescriptor prop, ListSortDescription direction)
        {
        }
        
        protected override void RemoveSortCore()
        {
        }
        
        
        public virtual System.Collections.IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection)
        {
            if ((collectionDictionary.ContainsKey(key) == false))
            {
                collectionDictionary.Add(key, collection);
            }
        }
        public Krankenkassegeschaeftsstelle GetByInstID(System.String InstID)
        {
            for(int n = 0; n < Count; n++)
            {
                if (InstID == this[n].InstID)
                    return this[n];
            }
            return null;
        }
        public Krankenkassegeschaeftsstelle GetByNummerLand(System.UInt64 Nummer, System.String Land)
        {
            for(int n = 0; n < Count; n++)
            {
                if (Nummer == this[n].Nummer && Land == this[n].Land)
                    return this[n];
            }
            return null;
        }
	}
}

namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Torderel.Framework.Validation;
    using Torderel.Sdd.BusinessCore.Common;
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    
    
    /// <summary>
    ///Gibt die Arten von in Finanzamtsbeziehungen verwendeten lieferbaren Datensätzen an
    ///<para>DISPLAY: Allgemeine Finanzamts-Informationen</para>
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
    [XmlType(TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.FinanzamtsbeziehungTypVerwendungszweckCollection")]
    [ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.FinanzamtsbeziehungTypVerwendungszweckCollection")]
    public class FinanzamtsbeziehungTypVerwendungszweckCollection : BindingList<FinanzamtsbeziehungTypVerwendungszweck>, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject
    {
        
        /// <summary>
        /// Herkunft dieses Objekts.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.BrowsableAttribute(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent
        {
            get {return _parent;}
            set
            {
                _parent = value;
                _parent.AddCollection(this.ElementType.ToString(), this);
            }
        }
        
        /// <summary>
        /// Typ der Collection
        /// </summary>
        public System.Type ElementType
        {
            get {return typeof(FinanzamtsbeziehungTypVerwendungszweck);}
        }
        
        public FinanzamtsbeziehungTypVerwendungszweck this[int idx] 
        {
            get {return Items[idx];}
            set
            {
                FinanzamtsbeziehungTypVerwendungszweck oldItem = Items[idx];
                base[idx] = value;
                if (value != null)
                    {value.Parent = this;}
                if (!object.ReferenceEquals(oldItem, value))
                {
                    if (oldItem != null)
                    {
                        oldItem.ManageObjectState(AktionArt.Loeschen, false);
                    }
                    if (value != null)
                    {
                        value.ManageObjectState(AktionArt.Einfuegen, false);
                    }
                }
            }
        }
        
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        /// <summary>
        /// Liefert die Collection mit den angegebenen Key.
        /// </summary>
        public virtual System.Collections.IList GetCollection(string key)
        {
            return Torderel.Sdd.BusinessCore.Common.SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        /// <summary>
        /// Fügt eine Collection dem Dictionary hinzu
        /// </summary>
        public virtual void AddCollection(string key, System.Collections.IList collection)
        {
            if (!this.collectionDictionary.ContainsKey(key))
            {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        /// <summary>
        /// Liefert das Element mit der angegebenen ID.
        /// </summary>
        [SddMethodInfoAttribute(Style=SddMethodStyleEnum.GetByKey, PrimaryKey="ID")]
        public FinanzamtsbeziehungTypVerwendungszweck GetByID(System.Guid ID)
        {
            for (int n = 0; (n < this.Count); n = (n + 1))
            {
                if ((ID == this[n].ID))
                {
                    return this[n];
                }
            }
            return null;
        }
        
        public FinanzamtsbeziehungTypVerwendungszweckCollection() : 
                base()
        {
        }
        
        /// <summary>
        /// Setzt den Abbruchflag (#1812 - CancelNew wenn der Constraint nicht hält verwirft den neuen Eintrag)
        /// </summary>
        private bool _cancelNewHasBeenCalled = false;
        
        public override void CancelNew(int itemIndex)
        {
            _cancelNewHasBeenCalled = true;
            base.CancelNew(itemIndex);
        }
        
        public void CancelNew(FinanzamtsbeziehungTypVerwendungszweck item)
        {
            this.CancelNew(this.IndexOf(item));
        }
        
        /// <summary>
        /// #1812 - EndNew wurde überschrieben wenn der Constraint nicht hält verwirft den neuen Eintrag)
        /// Beendet das Einfügen des derzeit neuen Elements in die List<T>. #1760
        /// </summary>
        public override void EndNew(int itemIndex)
        {
            base.EndNew(itemIndex);
            if ((((this._cancelNewHasBeenCalled == false) 
                        && ((itemIndex >= 0) 
                        && (this[itemIndex].GetType().GetInterface("IEditableObject") != null)))))
            {
                this[itemIndex].EndEdit();
            }
            _cancelNewHasBeenCalled = false;
        }
        
        public void EndNew(FinanzamtsbeziehungTypVerwendungszweck item)
        {
            this.EndNew(this.IndexOf(item));
        }
        
        protected override void InsertItem(int index, FinanzamtsbeziehungTypVerwendungszweck item)
        {
            _cancelNewHasBeenCalled = false;
            
            // parent im object triggert nicht. das hier ist besser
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
        }
        
        protected override void RemoveSortCore()
        {
        }
    }
}

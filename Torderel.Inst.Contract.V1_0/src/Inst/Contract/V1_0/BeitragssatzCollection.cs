namespace Torderel.Inst.Contract.V1_0
{
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    using System.Collections;
    
    
    /// <summary>
    /// Collection for <see cref="Beitragssatz"/> object
    /// </summary>
    [XmlTypeAttribute(TypeName="Torderel.Inst.Contract.V1_0.BeitragssatzCollection")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
    [global::Torderel.Framework.Validation.ValidationKey("Torderel.Inst.Contract.BeitragssatzCollection")]
    public class BeitragssatzCollection : BindingList<Beitragssatz>, IDataObject
    {
        
        private System.Collections.Generic.Dictionary<string, IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, IList>();
        
        private bool _cancelNewHasBeenCalled;
        
        private IDataObject _parent;
        
        /// <summary>
        /// Returns the type of the element in the collection.
        /// </summary>
        public System.Type ElementType
        {
            get
            {
                return typeof(Beitragssatz);
            }
        }
        
        /// <summary>
        /// Gets or sets a certain element of this collection.
        /// </summary>
        public new Beitragssatz this[int idx]
        {
            get
            {
                return Items[idx];
            }
            set
            {
                if(Items[idx] != null) { Items[idx].ManageObjectState(AktionArt.Loeschen, false); }
                base[idx] = value; 
                // Parent muss nach new, set oder add Methoden gesetzt werden (also insertItemCore)
                if(value != null) { value.Parent = this; value.ManageObjectState(AktionArt.Einfuegen, false); }
            }
        }

		/// <summary>
		/// Returns and sets the parent of the BindingList( which is its ConfigContainer).
		/// </summary>
		[XmlIgnore]
        [Browsable(false)]
		public virtual IDataObject Parent
		{
			get {return _parent;}
			set 
			{
				_parent = value;
				_parent.AddCollection(ElementType.ToString(), this);			
			}
		}

        /// <summary>
        /// Cancels the adding of a new item to the BindingList.
        /// 
        /// This method does not call the DataObject.CancelNew Method, because
        /// base.CancelNew essentialy calls the DataObject.CancelNew Method properly,
        /// but calling the DataObject.CancelNew Method from the DataObject does not.
        /// </summary>
        /// <param name="itemIndex">Index of a new item to be added to the BindingList.</param>
        public override void CancelNew(int itemIndex)
        {
            // remember when this method has been called in order to prevent EndNew 
            // from ending a canceled item edit
            _cancelNewHasBeenCalled = true;
            
            base.CancelNew(itemIndex);
        }

        /// <summary>
        /// Cancels the adding of a new item to the BindingList.
        /// </summary>
        /// <param name="item">Item to be added to the BindingList.</param>
        public void CancelNew(Beitragssatz item)
        {
            CancelNew(this.IndexOf(item));
        }

        /// <summary>
        /// Ends the adding of a new item to the BindingList.
        /// </summary>
        /// <param name="itemIndex">object to end editing of.</param>
        public override void EndNew(int itemIndex)
        {
            base.EndNew(itemIndex);

            // end the editing of the newly added item only if the AddingNew Method has not been canceled, 
            // because CancelNew takes care of removing the child from the BindingList. 
            if (!_cancelNewHasBeenCalled && itemIndex >= 0 && (Items[itemIndex].GetType().GetInterface("IEditableObject") != null))
            {
                Items[itemIndex].EndEdit();
            }

            _cancelNewHasBeenCalled = false;
        }

        /// <summary>
        /// End the adding of a new item to the BindingList.
        /// </summary>
        /// <param name="item">object to end editing of.</param>
        public void EndNew(Beitragssatz item)
        {
            EndNew(this.IndexOf(item));
        }
        
        protected override void InsertItem(int index, Beitragssatz item)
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
        
        /// <summary>
        ///  Sorting is not supported; this method does nothing.
        /// </summary>
        /// <param name="prop">PropertyDescriptor for the property to sort by.</param>
        /// <param name="direction">Description of the sort.</param>
        protected virtual void ApplySortCore(PropertyDescriptor prop, ListSortDescription direction)
        { }
        
        /// <summary>
        /// Sorting is not supported; this method does nothing.
        /// </summary>
        protected override void RemoveSortCore()
        { }
        
        /// <summary>
        /// Returns a sub collection from SubCollectionDictionary.
        /// </summary>
        /// <param name="key">Typename of the collection.</param>
        /// <returns>Returns the required collection.</returns>
        public virtual IList GetCollection(string key)
        {             
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }
                
        /// <summary>
        /// Adds a subcollection to the SubCollectionDictionary.
        /// </summary>
        /// <param name="key">Typename of the collection.</param>
        /// <param name="collection">Type IList collection which will be added to the SubCollectionDictionary.</param>
        public virtual void AddCollection(string key, IList collection) 
		{             
			if(!collectionDictionary.ContainsKey(key)) 
			{
				collectionDictionary.Add(key, collection);
			}
		}
                
        /// <summary>
        /// Gibt ein Beitragssatz Objekt zurück, welches durch den entsprechenden Attributswert im
        /// Synopsis ReferenceProperty gefiltert wird. Sollten mehrere Objekte mit dem ReferencePropertydefinition 
        /// existieren, dann wird das erste Auftretende Objekt zurückgegeben.
        /// </summary>
        public Beitragssatz GetByReihenfolge(ushort Reihenfolge)
        {
            // Suche im Index
            for (int n = 0; n < this.Count; n++)
            {
                if (Reihenfolge == this[n].Reihenfolge)
                {
                    return this[n];
                }
            }
            // nichts gefunden
            return null;
        }
    }
}

namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2
{
	using System.Xml.Serialization;
	using System.ComponentModel;
	using System.CodeDom.Compiler;

	using System;
	using Torderel.Framework.Validation;
	using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
		
	/// <summary>
	/// <para xml:lang="de">Der VVaG Stammschlüssel (Versicherungsverein auf Gegenseitigkeit) ist eine eindeutige Nummer zur bankfachlichen Bearbeitung des Kundenobjektes Schadensversicherung.
	///Der Gültigkeitszeitraum von Objekten wird nachhaltig bestimmt. §§ BA §§</para>
	/// </summary>
	[GeneratedCode("XsdGenerator", "1.1.0.0")]
    [ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.SchadensversicherungsTypCollection")]
	[XmlType(TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.SchadensversicherungsTypCollection")]
	public class SchadensversicherungsTypCollection : BindingList<SchadensversicherungsTyp>, IDataObject
	{
		/// <returns>The <see cref="T:System.Type"/> of element.</returns>
		public System.Type ElementType
        {
            get { return typeof( SchadensversicherungsTyp ); }
        }
		
		/// <summary>
		/// <para xml:lang="de">Zugriff auf Objekte in Collection über Indizierung</para>
		/// <para xml:lang="en">Access on objects in collection by indexing</para>
		/// </summary>
		public new SchadensversicherungsTyp this[int idx]
        {
            get { return this.Items[idx]; }
			set
            {
                SchadensversicherungsTyp oldItem = this.Items[idx];
                base[idx] = value;
                if (value != null)
                {
                    value.Parent = this;
                }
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
	
		bool _cancelNewHasBeenCalled;
		IDataObject _parent;
		
		/// <summary>
		/// <para xml:lang="de">Beziehung zur übergeordneten Collection oder Objekt zuweisen.</para>
		/// <para xml:lang="en">Assign a relation to the super collection or the object.</para>
		/// </summary>
		/// <value>The parent object.</value>
		[XmlIgnore]
		[Browsable(false)]
		public virtual IDataObject Parent
		{
			set
			{
				_parent = value;
				_parent.AddCollection(this.ElementType.ToString(), this);
			}
			get { return _parent; }
		}
		
		/// <summary>
		/// <para xml:lang="de">Lösche neues Element.</para>
		/// <para xml:lang="en">Delete new element.</para>
		/// </summary>
		/// <param name="itemIndex">Index of item to cancel.</param>
		public override void CancelNew(int itemIndex)
		{
			_cancelNewHasBeenCalled = true;
			base.CancelNew(itemIndex);
		}
		
		/// <summary>
		/// <para xml:lang="de">Lösche neues Element.</para>
		/// <para xml:lang="en">Delete new element.</para>
		/// </summary>
		/// <param name="item">Item to cancel.</param>
        public void CancelNew(SchadensversicherungsTyp item)
		{
			this.CancelNew(this.IndexOf(item));
		}

		/// <summary>
		/// <para xml:lang="de">Das neue Objekt in der Liste bestätigen.</para>
		/// <para xml:lang="en">Confirm the new element in the list.</para>
		/// </summary>
		/// <param name="itemIndex">Index of new element.</param>
		public override void EndNew(int itemIndex)
		{
			base.EndNew(itemIndex);
			if ((!_cancelNewHasBeenCalled) && (itemIndex >= 0) && (this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null))
			{
				this.Items[itemIndex].EndEdit();
			}
			
			_cancelNewHasBeenCalled = false;
		}
		
		/// <summary>
		/// <para xml:lang="de">Das neue Objekt in der Liste bestätigen.</para>
		/// <para xml:lang="en">Confirm the new element in the list.</para>
		/// </summary>
		/// <param name="item">Item to confirm.</param>
        public void EndNew(SchadensversicherungsTyp item)
		{
			this.EndNew(base.IndexOf(item));
		}
		
		/// <summary>
		/// <para xml:lang="de">Einfügeoperation.</para>
		/// <para xml:lang="en">Insert operation.</para>
		/// </summary>
		/// <param name="index">Index of position to insert element.</param>
		/// <param name="item">Item to insert.</param>
        protected override void InsertItem(int index, SchadensversicherungsTyp item)
        {
			_cancelNewHasBeenCalled = false;
			
			item.Parent = this;
			
			base.InsertItem(index, item);	
			
			item.ManageObjectState(AktionArt.Einfuegen, false);
		}
		
		/// <summary>
		/// <para xml:lang="de">Löschoperation.</para>
		/// <para xml:lang="en">Remove operation.</para>
		/// </summary>
		/// <param name="index">Index of element to remove.</param>
        protected override void RemoveItem(int index)
        {			
			this[index].ManageObjectState(AktionArt.Loeschen, false);
			
			base.RemoveItem(index);
        }

		/// <summary>
		/// <para xml:lang="de">Sortieren der Liste.</para>
		/// <para xml:lang="en">Sorting a list.</para>
		/// </summary>
		/// <param name="prop">Property to sort.</param>
		/// <param name="direction">Direction of sort.</param>
        protected virtual void ApplySortCore(PropertyDescriptor prop, ListSortDescription direction)
		{
		}
		
		/// <summary>
		/// <para xml:lang="de">Remove list sort.</para>
		/// <para xml:lang="en">Entfernen der Sortierung.</para>
		/// </summary>
		protected override void RemoveSortCore()
		{
		}

			
		private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
		
		/// <summary>
		/// <para xml:lang="de">Liefert eine Collection basierend auf einem Schlüssel.</para>
		/// <para xml:lang="en">Liefert eine Collection basierend auf einem Schlüssel.</para>
		/// </summary>
		/// <param name="key">Schlüssel für das Dictionarkey</param>
		/// <returns>Liste mit Elementen.</returns>
		public virtual System.Collections.IList GetCollection(string key)
		{
		 	return SddHelper.GetCollection(this, collectionDictionary, key);
		}
		
		/// <summary>
		/// <para xml:lang="de">Fügt eine Liste als Collection zum Dictionary hinzu.</para>
		/// <para xml:lang="en">Add a list as collection to the dictionary.</para>
		/// </summary>
		/// <param name="key">Schlüssel für das Dictionarkey</param>
		/// <param name="collection">Liste mit Elementen.</param>
		public virtual void AddCollection(string key, System.Collections.IList collection)
		{
		 	if (!collectionDictionary.ContainsKey(key))
            {
                collectionDictionary.Add(key, collection);
            }
		}
				 


		/// <summary>
		/// <para xml:lang="de">Suche Element in der Collection anhand von Nummer, Land.</para>
		/// <para xml:lang="en">Search object in collection by finding over Nummer, Land.</para>
		/// </summary>
		/// <param name="Nummer">Wert von Nummer.</param>
		/// <param name="Land">Wert von Land.</param>
		/// <returns>Gefundenes Element.</returns>
		[SddMethodInfo(Style = SddMethodStyleEnum.Primary, PrimaryKey="Nummer,Land")]
		public SchadensversicherungsTyp GetByNummerLand(System.UInt64 Nummer,System.String Land)
		{
			for (int n = 0; n < this.Count; n++)
			{
				if (Nummer == this[n].Nummer && Land == this[n].Land)
				{
					return this[n];
				}
			}
			
			return null;
		}

		/// <summary>
		/// <para xml:lang="de">Suche Element in der Collection anhand von ID.</para>
		/// <para xml:lang="en">Search object in collection by finding over ID.</para>
		/// </summary>
		/// <param name="ID">Wert der ID.</param>
		/// <returns>Gefundenes Element.</returns>
		public SchadensversicherungsTyp GetByID(System.Guid ID)
		{
			for (int n = 0; n < this.Count; n++)
			{
				if (ID == this[n].ID)
				{
					return this[n];
				}
			}
			
			return null;
		}
	}
}

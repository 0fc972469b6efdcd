namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2
{
	using System.Xml.Serialization;
	using System.ComponentModel;
	using System.CodeDom.Compiler;

	using System;
	using Torderel.Framework.Validation;
	using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;


	#region HistorieBankkontoZusatzdatenKreditlinieCollection

	[GeneratedCode("XsdGenerator", "1.1.0.0")]
	[ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.HistorieBankkontoZusatzdatenKreditlinieCollection")]
	[XmlType(TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieBankkontoZusatzdatenKreditlinieCollection")]
	public class HistorieBankkontoZusatzdatenKreditlinieCollection : BindingList<HistorieBankkontoZusatzdatenKreditlinie>, IDataObject
	{
		public System.Type ElementType
        {
            get { return typeof( HistorieBankkontoZusatzdatenKreditlinie ); }
        }

		/// <summary>
		/// <para xml:lang="de">Zugriff auf Objekte in Collection über Indizierung.</para>
		/// <para xml:lang="en">Object access in collection by indexing.</para>
		/// </summary>
		/// <param name="idx">Index</param>
		/// <value>Element</value>
		public new HistorieBankkontoZusatzdatenKreditlinie this[int idx]
        {
            get { return this.Items[idx]; }
			set
            {
                HistorieBankkontoZusatzdatenKreditlinie oldItem = this.Items[idx];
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

		
		/// <summary>
		/// <para xml:lang="de">Prüft, ob die Gültigkeitszeiträume konsistent sind.</para>
		/// <para xml:lang="en">Checks whether the validity periods are consistent.</para>
		/// </summary>
		/// <value>Consistency</value>
		public virtual bool IsConsistent
		{
			get
            {
                return SddHelper.Consistent(this, "GueltigVon", "GueltigBis");
            }
        }
					
		/// <summary>
		/// <para xml:lang="de">Beziehung zur übergeordneten Collection oder Objekt zuweisen.</para>
		/// <para xml:lang="en">Assign relation to parent collection or the object.</para>
		/// </summary>
		/// <value>Parent object</value>
		/// <returns>Set relation</returns>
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
		
		private bool _cancelNewHasBeenCalled;
		private IDataObject _parent;
		
		
		/// <summary>
		/// <para xml:lang="de">Den Wert zu einem Stichtag liefern.</para>
		/// <para xml:lang="en">Returns the value of a requestedDate.</para>
		/// </summary>
		/// <param name="requestedDate">Stichtag</param>
		/// <returns>Wert zum Stichtag</returns>
		public virtual System.Nullable<System.Decimal> GetValue(System.Nullable<System.DateTime> requestedDate)
		{
		 	return (System.Nullable<System.Decimal>)SddHelper.GetValue(this, requestedDate, "GueltigVon", "GueltigBis", "Wert");
		}
		/// <summary>
		/// <para xml:lang="de">Den Wert in einem Zeitraum liefern.</para>
		/// <para xml:lang="en">Returns the value of a period.</para>
		/// </summary>
		/// <param name="von">Zeitraum von</param>
		/// <param name="bis">Zeitraum bis</param>
		/// <returns>Werte im Zeitraum</returns>
		public virtual System.Collections.Generic.IList<System.Nullable<System.Decimal>> GetValues(System.Nullable<System.DateTime> von, System.Nullable<System.DateTime> bis)
		{
		 	return (System.Collections.Generic.IList<System.Nullable<System.Decimal>>)SddHelper.GetValues(this, von, bis, "GueltigVon", "GueltigBis", "Wert");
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
		/// <para xml:lang="de">Den Wert zu einem Stichtag liefern.</para>
		/// <para xml:lang="en">Returns the value of a requestedDate.</para>
		/// </summary>
		/// <returns>Wert zum Stichtag</returns>
		public System.Nullable<System.Decimal> GetValue()
		{
			return GetValue(new System.Nullable<DateTime>(System.DateTime.Now.Date));
		}
		/// <summary>
		/// <para xml:lang="de">Den Wert in einem Zeitraum liefern.</para>
		/// <para xml:lang="en">Returns the value of a period.</para>
		/// </summary>
		/// <returns>Werte im Zeitraum</returns>
		public System.Collections.Generic.IList<System.Nullable<System.Decimal>> GetValues()
		{
			return GetValues(new System.Nullable<DateTime>(System.DateTime.Now.Date), new System.Nullable<DateTime>(System.DateTime.Now.Date));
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
        public void CancelNew(HistorieBankkontoZusatzdatenKreditlinie item)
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
        public void EndNew(HistorieBankkontoZusatzdatenKreditlinie item)
		{
			this.EndNew(base.IndexOf(item));
		}
		
		/// <summary>
		/// <para xml:lang="de">Einfügeoperation.</para>
		/// <para xml:lang="en">Insert operation.</para>
		/// </summary>
		/// <param name="index">Index of position to insert element.</param>
		/// <param name="item">Item to insert.</param>
        protected override void InsertItem(int index, HistorieBankkontoZusatzdatenKreditlinie item)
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
        protected virtual void ApplySortCore(System.ComponentModel.PropertyDescriptor prop, System.ComponentModel.ListSortDescription direction)
		{
		}
		
		/// <summary>
		/// <para xml:lang="de">Remove list sort.</para>
		/// <para xml:lang="en">Entfernen der Sortierung.</para>
		/// </summary>
		protected override void RemoveSortCore()
		{
		}		
	}
	#endregion
	
	#region HistorieBankkontoZinssaetzeSollzinsCollection

	[GeneratedCode("XsdGenerator", "1.1.0.0")]
	[ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.HistorieBankkontoZinssaetzeSollzinsCollection")]
	[XmlType(TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieBankkontoZinssaetzeSollzinsCollection")]
	public class HistorieBankkontoZinssaetzeSollzinsCollection : BindingList<HistorieBankkontoZinssaetzeSollzins>, IDataObject
	{
		public System.Type ElementType
        {
            get { return typeof( HistorieBankkontoZinssaetzeSollzins ); }
        }

		/// <summary>
		/// <para xml:lang="de">Zugriff auf Objekte in Collection über Indizierung.</para>
		/// <para xml:lang="en">Object access in collection by indexing.</para>
		/// </summary>
		/// <param name="idx">Index</param>
		/// <value>Element</value>
		public new HistorieBankkontoZinssaetzeSollzins this[int idx]
        {
            get { return this.Items[idx]; }
			set
            {
                HistorieBankkontoZinssaetzeSollzins oldItem = this.Items[idx];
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

		
		/// <summary>
		/// <para xml:lang="de">Prüft, ob die Gültigkeitszeiträume konsistent sind.</para>
		/// <para xml:lang="en">Checks whether the validity periods are consistent.</para>
		/// </summary>
		/// <value>Consistency</value>
		public virtual bool IsConsistent
		{
			get
            {
                return SddHelper.Consistent(this, "GueltigVon", "GueltigBis");
            }
        }
					
		/// <summary>
		/// <para xml:lang="de">Beziehung zur übergeordneten Collection oder Objekt zuweisen.</para>
		/// <para xml:lang="en">Assign relation to parent collection or the object.</para>
		/// </summary>
		/// <value>Parent object</value>
		/// <returns>Set relation</returns>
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
		
		private bool _cancelNewHasBeenCalled;
		private IDataObject _parent;
		
		
		/// <summary>
		/// <para xml:lang="de">Den Wert zu einem Stichtag liefern.</para>
		/// <para xml:lang="en">Returns the value of a requestedDate.</para>
		/// </summary>
		/// <param name="requestedDate">Stichtag</param>
		/// <returns>Wert zum Stichtag</returns>
		public virtual System.Nullable<System.Decimal> GetValue(System.Nullable<System.DateTime> requestedDate)
		{
		 	return (System.Nullable<System.Decimal>)SddHelper.GetValue(this, requestedDate, "GueltigVon", "GueltigBis", "Wert");
		}
		/// <summary>
		/// <para xml:lang="de">Den Wert in einem Zeitraum liefern.</para>
		/// <para xml:lang="en">Returns the value of a period.</para>
		/// </summary>
		/// <param name="von">Zeitraum von</param>
		/// <param name="bis">Zeitraum bis</param>
		/// <returns>Werte im Zeitraum</returns>
		public virtual System.Collections.Generic.IList<System.Nullable<System.Decimal>> GetValues(System.Nullable<System.DateTime> von, System.Nullable<System.DateTime> bis)
		{
		 	return (System.Collections.Generic.IList<System.Nullable<System.Decimal>>)SddHelper.GetValues(this, von, bis, "GueltigVon", "GueltigBis", "Wert");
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
		/// <para xml:lang="de">Den Wert zu einem Stichtag liefern.</para>
		/// <para xml:lang="en">Returns the value of a requestedDate.</para>
		/// </summary>
		/// <returns>Wert zum Stichtag</returns>
		public System.Nullable<System.Decimal> GetValue()
		{
			return GetValue(new System.Nullable<DateTime>(System.DateTime.Now.Date));
		}
		/// <summary>
		/// <para xml:lang="de">Den Wert in einem Zeitraum liefern.</para>
		/// <para xml:lang="en">Returns the value of a period.</para>
		/// </summary>
		/// <returns>Werte im Zeitraum</returns>
		public System.Collections.Generic.IList<System.Nullable<System.Decimal>> GetValues()
		{
			return GetValues(new System.Nullable<DateTime>(System.DateTime.Now.Date), new System.Nullable<DateTime>(System.DateTime.Now.Date));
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
        public void CancelNew(HistorieBankkontoZinssaetzeSollzins item)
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
        public void EndNew(HistorieBankkontoZinssaetzeSollzins item)
		{
			this.EndNew(base.IndexOf(item));
		}
		
		/// <summary>
		/// <para xml:lang="de">Einfügeoperation.</para>
		/// <para xml:lang="en">Insert operation.</para>
		/// </summary>
		/// <param name="index">Index of position to insert element.</param>
		/// <param name="item">Item to insert.</param>
        protected override void InsertItem(int index, HistorieBankkontoZinssaetzeSollzins item)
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
        protected virtual void ApplySortCore(System.ComponentModel.PropertyDescriptor prop, System.ComponentModel.ListSortDescription direction)
		{
		}
		
		/// <summary>
		/// <para xml:lang="de">Remove list sort.</para>
		/// <para xml:lang="en">Entfernen der Sortierung.</para>
		/// </summary>
		protected override void RemoveSortCore()
		{
		}		
	}
	#endregion
	
	#region HistorieBankkontoZinssaetzeHabenzinsCollection

	[GeneratedCode("XsdGenerator", "1.1.0.0")]
	[ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.HistorieBankkontoZinssaetzeHabenzinsCollection")]
	[XmlType(TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieBankkontoZinssaetzeHabenzinsCollection")]
	public class HistorieBankkontoZinssaetzeHabenzinsCollection : BindingList<HistorieBankkontoZinssaetzeHabenzins>, IDataObject
	{
		public System.Type ElementType
        {
            get { return typeof( HistorieBankkontoZinssaetzeHabenzins ); }
        }

		/// <summary>
		/// <para xml:lang="de">Zugriff auf Objekte in Collection über Indizierung.</para>
		/// <para xml:lang="en">Object access in collection by indexing.</para>
		/// </summary>
		/// <param name="idx">Index</param>
		/// <value>Element</value>
		public new HistorieBankkontoZinssaetzeHabenzins this[int idx]
        {
            get { return this.Items[idx]; }
			set
            {
                HistorieBankkontoZinssaetzeHabenzins oldItem = this.Items[idx];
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

		
		/// <summary>
		/// <para xml:lang="de">Prüft, ob die Gültigkeitszeiträume konsistent sind.</para>
		/// <para xml:lang="en">Checks whether the validity periods are consistent.</para>
		/// </summary>
		/// <value>Consistency</value>
		public virtual bool IsConsistent
		{
			get
            {
                return SddHelper.Consistent(this, "GueltigVon", "GueltigBis");
            }
        }
					
		/// <summary>
		/// <para xml:lang="de">Beziehung zur übergeordneten Collection oder Objekt zuweisen.</para>
		/// <para xml:lang="en">Assign relation to parent collection or the object.</para>
		/// </summary>
		/// <value>Parent object</value>
		/// <returns>Set relation</returns>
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
		
		private bool _cancelNewHasBeenCalled;
		private IDataObject _parent;
		
		
		/// <summary>
		/// <para xml:lang="de">Den Wert zu einem Stichtag liefern.</para>
		/// <para xml:lang="en">Returns the value of a requestedDate.</para>
		/// </summary>
		/// <param name="requestedDate">Stichtag</param>
		/// <returns>Wert zum Stichtag</returns>
		public virtual System.Nullable<System.Decimal> GetValue(System.Nullable<System.DateTime> requestedDate)
		{
		 	return (System.Nullable<System.Decimal>)SddHelper.GetValue(this, requestedDate, "GueltigVon", "GueltigBis", "Wert");
		}
		/// <summary>
		/// <para xml:lang="de">Den Wert in einem Zeitraum liefern.</para>
		/// <para xml:lang="en">Returns the value of a period.</para>
		/// </summary>
		/// <param name="von">Zeitraum von</param>
		/// <param name="bis">Zeitraum bis</param>
		/// <returns>Werte im Zeitraum</returns>
		public virtual System.Collections.Generic.IList<System.Nullable<System.Decimal>> GetValues(System.Nullable<System.DateTime> von, System.Nullable<System.DateTime> bis)
		{
		 	return (System.Collections.Generic.IList<System.Nullable<System.Decimal>>)SddHelper.GetValues(this, von, bis, "GueltigVon", "GueltigBis", "Wert");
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
		/// <para xml:lang="de">Den Wert zu einem Stichtag liefern.</para>
		/// <para xml:lang="en">Returns the value of a requestedDate.</para>
		/// </summary>
		/// <returns>Wert zum Stichtag</returns>
		public System.Nullable<System.Decimal> GetValue()
		{
			return GetValue(new System.Nullable<DateTime>(System.DateTime.Now.Date));
		}
		/// <summary>
		/// <para xml:lang="de">Den Wert in einem Zeitraum liefern.</para>
		/// <para xml:lang="en">Returns the value of a period.</para>
		/// </summary>
		/// <returns>Werte im Zeitraum</returns>
		public System.Collections.Generic.IList<System.Nullable<System.Decimal>> GetValues()
		{
			return GetValues(new System.Nullable<DateTime>(System.DateTime.Now.Date), new System.Nullable<DateTime>(System.DateTime.Now.Date));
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
        public void CancelNew(HistorieBankkontoZinssaetzeHabenzins item)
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
        public void EndNew(HistorieBankkontoZinssaetzeHabenzins item)
		{
			this.EndNew(base.IndexOf(item));
		}
		
		/// <summary>
		/// <para xml:lang="de">Einfügeoperation.</para>
		/// <para xml:lang="en">Insert operation.</para>
		/// </summary>
		/// <param name="index">Index of position to insert element.</param>
		/// <param name="item">Item to insert.</param>
        protected override void InsertItem(int index, HistorieBankkontoZinssaetzeHabenzins item)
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
        protected virtual void ApplySortCore(System.ComponentModel.PropertyDescriptor prop, System.ComponentModel.ListSortDescription direction)
		{
		}
		
		/// <summary>
		/// <para xml:lang="de">Remove list sort.</para>
		/// <para xml:lang="en">Entfernen der Sortierung.</para>
		/// </summary>
		protected override void RemoveSortCore()
		{
		}		
	}
	#endregion
	
	#region HistorieBankkontoZinssaetzeUeberziehungszinsCollection

	[GeneratedCode("XsdGenerator", "1.1.0.0")]
	[ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.HistorieBankkontoZinssaetzeUeberziehungszinsCollection")]
	[XmlType(TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieBankkontoZinssaetzeUeberziehungszinsCollection")]
	public class HistorieBankkontoZinssaetzeUeberziehungszinsCollection : BindingList<HistorieBankkontoZinssaetzeUeberziehungszins>, IDataObject
	{
		public System.Type ElementType
        {
            get { return typeof( HistorieBankkontoZinssaetzeUeberziehungszins ); }
        }

		/// <summary>
		/// <para xml:lang="de">Zugriff auf Objekte in Collection über Indizierung.</para>
		/// <para xml:lang="en">Object access in collection by indexing.</para>
		/// </summary>
		/// <param name="idx">Index</param>
		/// <value>Element</value>
		public new HistorieBankkontoZinssaetzeUeberziehungszins this[int idx]
        {
            get { return this.Items[idx]; }
			set
            {
                HistorieBankkontoZinssaetzeUeberziehungszins oldItem = this.Items[idx];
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

		
		/// <summary>
		/// <para xml:lang="de">Prüft, ob die Gültigkeitszeiträume konsistent sind.</para>
		/// <para xml:lang="en">Checks whether the validity periods are consistent.</para>
		/// </summary>
		/// <value>Consistency</value>
		public virtual bool IsConsistent
		{
			get
            {
                return SddHelper.Consistent(this, "GueltigVon", "GueltigBis");
            }
        }
					
		/// <summary>
		/// <para xml:lang="de">Beziehung zur übergeordneten Collection oder Objekt zuweisen.</para>
		/// <para xml:lang="en">Assign relation to parent collection or the object.</para>
		/// </summary>
		/// <value>Parent object</value>
		/// <returns>Set relation</returns>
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
		
		private bool _cancelNewHasBeenCalled;
		private IDataObject _parent;
		
		
		/// <summary>
		/// <para xml:lang="de">Den Wert zu einem Stichtag liefern.</para>
		/// <para xml:lang="en">Returns the value of a requestedDate.</para>
		/// </summary>
		/// <param name="requestedDate">Stichtag</param>
		/// <returns>Wert zum Stichtag</returns>
		public virtual System.Nullable<System.Decimal> GetValue(System.Nullable<System.DateTime> requestedDate)
		{
		 	return (System.Nullable<System.Decimal>)SddHelper.GetValue(this, requestedDate, "GueltigVon", "GueltigBis", "Wert");
		}
		/// <summary>
		/// <para xml:lang="de">Den Wert in einem Zeitraum liefern.</para>
		/// <para xml:lang="en">Returns the value of a period.</para>
		/// </summary>
		/// <param name="von">Zeitraum von</param>
		/// <param name="bis">Zeitraum bis</param>
		/// <returns>Werte im Zeitraum</returns>
		public virtual System.Collections.Generic.IList<System.Nullable<System.Decimal>> GetValues(System.Nullable<System.DateTime> von, System.Nullable<System.DateTime> bis)
		{
		 	return (System.Collections.Generic.IList<System.Nullable<System.Decimal>>)SddHelper.GetValues(this, von, bis, "GueltigVon", "GueltigBis", "Wert");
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
		/// <para xml:lang="de">Den Wert zu einem Stichtag liefern.</para>
		/// <para xml:lang="en">Returns the value of a requestedDate.</para>
		/// </summary>
		/// <returns>Wert zum Stichtag</returns>
		public System.Nullable<System.Decimal> GetValue()
		{
			return GetValue(new System.Nullable<DateTime>(System.DateTime.Now.Date));
		}
		/// <summary>
		/// <para xml:lang="de">Den Wert in einem Zeitraum liefern.</para>
		/// <para xml:lang="en">Returns the value of a period.</para>
		/// </summary>
		/// <returns>Werte im Zeitraum</returns>
		public System.Collections.Generic.IList<System.Nullable<System.Decimal>> GetValues()
		{
			return GetValues(new System.Nullable<DateTime>(System.DateTime.Now.Date), new System.Nullable<DateTime>(System.DateTime.Now.Date));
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
        public void CancelNew(HistorieBankkontoZinssaetzeUeberziehungszins item)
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
        public void EndNew(HistorieBankkontoZinssaetzeUeberziehungszins item)
		{
			this.EndNew(base.IndexOf(item));
		}
		
		/// <summary>
		/// <para xml:lang="de">Einfügeoperation.</para>
		/// <para xml:lang="en">Insert operation.</para>
		/// </summary>
		/// <param name="index">Index of position to insert element.</param>
		/// <param name="item">Item to insert.</param>
        protected override void InsertItem(int index, HistorieBankkontoZinssaetzeUeberziehungszins item)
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
        protected virtual void ApplySortCore(System.ComponentModel.PropertyDescriptor prop, System.ComponentModel.ListSortDescription direction)
		{
		}
		
		/// <summary>
		/// <para xml:lang="de">Remove list sort.</para>
		/// <para xml:lang="en">Entfernen der Sortierung.</para>
		/// </summary>
		protected override void RemoveSortCore()
		{
		}		
	}
	#endregion
	
}

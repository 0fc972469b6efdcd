using System;
using System.Collections;
using System.Collections.Generic;
using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Torderel.Inst.Contract.V1_0
{
	[System.CodeDom.Compiler.GeneratedCode("XsdGenerator", "1.1.0.0")]
	[System.Xml.Serialization.XmlType(TypeName = "Torderel.Inst.Contract.V1_0.BerufsstaendischeOrganisationCollection")]
	[Torderel.Framework.Validation.ValidationKey("Torderel.Inst.Contract.BerufsstaendischeOrganisationCollection")]
	public class BerufsstaendischeOrganisationCollection : BindingList<BerufsstaendischeOrganisation>, IDataObject
	{
		private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();
		
		private bool _cancelNewHasBeenCalled;
		
		public Type ElementType
		{
			get {
				return typeof(BerufsstaendischeOrganisation);
			}
		}
		
		public BerufsstaendischeOrganisation this[int idx]
		{
			get {
				return this.Items[idx];
			}
			set {
				if (this.Items[idx] != null)
				{
					this.Items[idx].ManageObjectState(AktionArt.Loeschen, false);
				}
				base[idx] = value;
				if (value != null)
				{
					value.Parent = this;
					value.ManageObjectState(AktionArt.Einfuegen, false);
				}
			}
		}
		private IDataObject _parent;
		[System.Xml.Serialization.XmlIgnore]
		[System.ComponentModel.Browsable(false)]
		public virtual IDataObject Parent
		{
			get {
				return _parent;
			}
			set {
				_parent = value;
				_parent.AddCollection(ElementType.ToString(), this);
			}
		}
		
		public override void CancelNew(int itemIndex)
		{
			_cancelNewHasBeenCalled = true;
			base.CancelNew(itemIndex);
		}
		
		public void CancelNew(BerufsstaendischeOrganisation item)
		{
			this.CancelNew(IndexOf(item));
		}
		
		public override void EndNew(int itemIndex)
		{
			base.EndNew(itemIndex);
			if ((!_cancelNewHasBeenCalled && (itemIndex >= 0)) && (this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null))
			{
				this.Items[itemIndex].EndEdit();
			}
			_cancelNewHasBeenCalled = false;
		}
		
		public void EndNew(BerufsstaendischeOrganisation item)
		{
			this.EndNew(IndexOf(item));
		}
		
		
		protected override void InsertItem(int index, BerufsstaendischeOrganisation item)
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
		
		protected virtual void ApplySortCore(System.ComponentModel.PropertyDescriptor prop, System.ComponentModel.ListSortDescription direction)
		{
		}
		
		protected override void RemoveSortCore()
		{
		}
		
		public virtual IList GetCollection(string key)
		{
			return SddHelper.GetCollection(this, this.collectionDictionary, key);
		}
		
		public virtual void AddCollection(string key, IList collection)
		{
			if (!this.collectionDictionary.ContainsKey(key))
			{
				this.collectionDictionary.Add(key, collection);
			}
		}
		
		/// <summary>
		/// This method is used to get a specific instance of the BerufsstaendischeOrganisation class using it's primary key.
		/// </summary>
		/// <param name="InstID"></param>
		/// <returns>Null if no object could be find or the specific instance of the object.</returns>
		public BerufsstaendischeOrganisation GetByInstID(string InstID)
		{
			for (int n = 0; n < Count; n++)
			{
				if (InstID == this[n].InstID)
				{
					return this[n];
				}
			}
			return null;
		}
		
		public BerufsstaendischeOrganisation GetByNummerLand(ulong Nummer, string Land)
		{
			for (int n = 0; n < Count; n++)
			{
				if (Nummer == this[n].Nummer && Land == this[n].Land)
				{
					return this[n];
				}
			}
			return null;
		}
		
	}
}

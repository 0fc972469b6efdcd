#region Using

using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
using Torderel.Sdd.Data.ClientInterfaces;


#endregion

namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
    [global::Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.FinanzamtTypCollection")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "Torderel.PFT.DataModelSdd.Contract.Core.V1_2.FinanzamtTypCollection")]
	public class FinanzamtTypCollection : global::System.ComponentModel.BindingList<FinanzamtTyp>, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject
	{
		#region Private Member

		private Boolean _cancelNewHasBeenCalled;
		private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
		private Dictionary<String, IList> collectionDictionary = new Dictionary<String, IList>();

		#endregion

		#region Public Default Constructor

		public FinanzamtTypCollection()
		{
		}

		#endregion

		public Type ElementType {get{return typeof(FinanzamtTyp);}}

		/// <summary> Element an bestimmter Position </summary> 
		public FinanzamtTyp this[int idx] 
		{
			get 
			{ 
				return base.Items[idx]; 
			} 
			set 
			{ 
				FinanzamtTyp oldItem = base.Items[idx];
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

		/// <summary> Elternteil in der Objekthierarchie </summary> 
		[XmlIgnore()]
		[Browsable(false)]
		public virtual global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent
		{
			get { return _parent; }
			set 
			{ 
				_parent = value;
				_parent.AddCollection(this.ElementType.ToString(), this);
			}
		}

        public override void CancelNew(int itemIndex)
        {
            _cancelNewHasBeenCalled = true;
            base.CancelNew(itemIndex);
        }

        public void CancelNew(FinanzamtTyp item)
        {
            CancelNew(IndexOf(item));
        }

        public override void EndNew(int itemIndex)
        {
            base.EndNew(itemIndex);

            if (!_cancelNewHasBeenCalled)
			{
                if (itemIndex >= 0 && this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null)
                {
                    Items[itemIndex].EndEdit();
				}
            }
            _cancelNewHasBeenCalled = false;
        }

        public void EndNew(FinanzamtTyp item)
        {
            EndNew(IndexOf(item));
        }

		#region Protected Methods

		protected override void InsertItem(int index, FinanzamtTyp item)
		{
			_cancelNewHasBeenCalled = false;
			item.Parent = this;
			base.InsertItem(index, item);
			item.ManageObjectState( AktionArt.Einfuegen, false);
		}
		
		protected override void RemoveItem(int index)
		{
			this[index].ManageObjectState(AktionArt.Loeschen, false);
			base.RemoveItem(index);
		}

        protected virtual void ApplySortCore(PropertyDescriptor prop, ListSortDescription direction)
        {
            return;
        }

        protected override void RemoveSortCore()
        {
            return;
        }

        public virtual IList GetCollection(String key)
        {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }

        public virtual void AddCollection(String key, IList collection)
        {
            if (!collectionDictionary.ContainsKey(key))
            {
                collectionDictionary.Add(key, collection);
            }
        }

		#endregion


		#region GetBy-Methoden

		public FinanzamtTyp GetByID(System.Guid ID)
		{
			for (int i = 0; i < this.Count; i++)
			{
				if (ID == this[i].ID)
				{
					return this[i];
				}
			}

			return null;
		}
		[SddMethodInfo(Style = SddMethodStyleEnum.ByPrimaryKey, PrimaryKey = "Nummer,Land")]
		public FinanzamtTyp GetByNummerLand(ulong Nummer, System.String Land)
		{
			for (int i = 0; i < this.Count; i++)
			{
				if (Nummer == this[i].Nummer && Land == this[i].Land)
				{
					return this[i];
				}
			}

			return null;
		}

		#endregion

	} // Ende public class FinanzamtTypCollection
} // Namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2

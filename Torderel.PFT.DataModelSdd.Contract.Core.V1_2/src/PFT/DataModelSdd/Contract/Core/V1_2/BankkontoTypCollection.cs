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
    [global::Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.BankkontoTypCollection")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "Torderel.PFT.DataModelSdd.Contract.Core.V1_2.BankkontoTypCollection")]
	public class BankkontoTypCollection : global::System.ComponentModel.BindingList<BankkontoTyp>, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject
	{
		#region Private Member

		private Boolean _cancelNewHasBeenCalled;
		private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
		private Dictionary<String, IList> collectionDictionary = new Dictionary<String, IList>();

		#endregion

		#region Public Default Constructor

		public BankkontoTypCollection()
		{
		}

		#endregion

		public Type ElementType {get{return typeof(BankkontoTyp);}}

		/// <summary> Element an bestimmter Position </summary> 
		public BankkontoTyp this[int idx] 
		{
			get 
			{ 
				return base.Items[idx]; 
			} 
			set 
			{ 
				BankkontoTyp oldItem = base.Items[idx];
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

        public void CancelNew(BankkontoTyp item)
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

        public void EndNew(BankkontoTyp item)
        {
            EndNew(IndexOf(item));
        }

		#region Protected Methods

		protected override void InsertItem(int index, BankkontoTyp item)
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


		[SddMethodInfo(Style = SddMethodStyleEnum.ByPrimaryKey, PrimaryKey = "ID")]
		public BankkontoTyp GetByID(System.Guid ID)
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
		#region GetByDate-Methode

		public List<BankkontoTyp> GetByDate(Nullable<System.DateTime> DatumVon, Nullable<System.DateTime> DatumBis)
		{
			List<BankkontoTyp> all = new List<BankkontoTyp>();

			for (int i = 0; i < this.Count; i++)
			{
				if (SddHelper.CheckPeriod(this[i].DatumVon, this[i].DatumBis, DatumVon, DatumBis))
				{
					all.Add(this[i]);
				}
			}
			return all;
		}

		public List<BankkontoTyp> GetByDate()
		{
			return GetByDate(new Nullable<System.DateTime>(DateTime.Now.Date), new Nullable<System.DateTime>(DateTime.Now.Date));
		}

		#endregion


	} // Ende public class BankkontoTypCollection
} // Namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2

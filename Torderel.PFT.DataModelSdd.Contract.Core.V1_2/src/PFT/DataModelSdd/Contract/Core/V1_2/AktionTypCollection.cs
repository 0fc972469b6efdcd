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
    [global::Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.AktionTypCollection")]
    [global::System.Xml.Serialization.XmlTypeAttribute(TypeName = "Torderel.PFT.DataModelSdd.Contract.Core.V1_2.AktionTypCollection")]
	public class AktionTypCollection : global::System.ComponentModel.BindingList<AktionTyp>, global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject
	{
		#region Private Member

		private Boolean _cancelNewHasBeenCalled;
		private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
		private AcceptChanges acceptChanges;
		private Dictionary<String, IList> collectionDictionary = new Dictionary<String, IList>();

		#endregion

		#region Public Default Constructor

		public AktionTypCollection()
		{
		}

		#endregion

		public Type ElementType {get{return typeof(AktionTyp);}}

		/// <summary> Element an bestimmter Position </summary> 
		public AktionTyp this[int idx] 
		{
			get 
			{ 
				return base.Items[idx]; 
			} 
			set 
			{ 
				base[idx] = value;
				if (value != null)
				{
					value.Parent = this;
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

		#region Acceptchanges

		/// <summary> Kommando, das für diese Collection bei ApplyChanges ausgeführt werden soll. </summary> 
		[XmlIgnore()]
		public AcceptChanges AcceptChanges
		{
			get { return acceptChanges; }
			set 
			{ 
				if (this.acceptChanges!=value)
				{
					this.acceptChanges=value;
				}
			}
		}
		#endregion
        public override void CancelNew(int itemIndex)
        {
            _cancelNewHasBeenCalled = true;
            base.CancelNew(itemIndex);
        }

        public void CancelNew(AktionTyp item)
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

        public void EndNew(AktionTyp item)
        {
            EndNew(IndexOf(item));
        }

		#region Protected Methods

		protected override void InsertItem(int index, AktionTyp item)
		{
			_cancelNewHasBeenCalled = false;
			item.Parent = this;
			base.InsertItem(index, item);
		}
		
		protected override void RemoveItem(int index)
		{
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


		// GetBySelektor
		public AktionTyp GetBySelektor(string Selektor)
		{
			for (int i = 0; i < this.Count; i++)
			{
				if (Selektor == this[i].Selektor)
				{
					return this[i];
				}
			}

			return null;
		}
		// ResetActions
		public void ResetActions()
		{
			Clear();
		}

	} // Ende public class AktionTypCollection
} // Namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2

using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using Torderel.Framework.Validation;
using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
using System.ComponentModel;
using Diag = System.Diagnostics;
using System.Collections;
using System.Collections.Generic;

namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2 {
	[Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.HistorieGesellschafterBeteiligungBetragCollection")]
	[XmlType(TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieGesellschafterBeteiligungBetragCollection")]
	[GeneratedCode("XsdGenerator", "1.1.0.0")]
	public class HistorieGesellschafterBeteiligungBetragCollection : BindingList< HistorieGesellschafterBeteiligungBetrag >, IDataObject {
		private bool _cancelNewHasBeenCalled;
		private Dictionary<String, IList> collectionDictionary = new Dictionary<String, IList>();
		private IDataObject _parent;
		public Type ElementType {
			get {
				return typeof(HistorieGesellschafterBeteiligungBetrag);
			}
		}
		public new HistorieGesellschafterBeteiligungBetrag this[int idx] {
			get {
				return Items[idx];
			}
			set {
				HistorieGesellschafterBeteiligungBetrag oldItem = Items[idx];
				base[idx] = value;
				if (value != null)
					value.Parent = this;
				if (!object.ReferenceEquals(oldItem, value)) {
					if (oldItem != null)
						oldItem.ManageObjectState(AktionArt.Loeschen, false);
					if (value != null)
						value.ManageObjectState(AktionArt.Einfuegen, false);
				}
			}
		}
		public virtual bool IsConsistent {
			get {
				return SddHelper.Consistent(this,"GueltigVon", "GueltigBis");
			}
		}
		[Browsable(false)]
		[XmlIgnore]
		public virtual IDataObject Parent {
			set {
				_parent = value;
				_parent.AddCollection(ElementType.ToString(), this);
			}
			get {
				return _parent;
			}
		}
		public override void CancelNew(Int32 itemIndex) {
			_cancelNewHasBeenCalled = true;
			base.CancelNew(itemIndex);
		}
		public void CancelNew(HistorieGesellschafterBeteiligungBetrag item) {
			((BindingList<HistorieGesellschafterBeteiligungBetrag>)this).CancelNew(IndexOf(item));
		}
		public override void EndNew(Int32 itemIndex) {
			base.EndNew(itemIndex);

			if (!_cancelNewHasBeenCalled && itemIndex >= 0 && Items[itemIndex].GetType().GetInterface("IEditableObject") != null) {
				// because this isn't called by the user!
				Items[itemIndex].EndEdit();
			}
			_cancelNewHasBeenCalled = false;
		}
		public void EndNew(HistorieGesellschafterBeteiligungBetrag item) {
			((BindingList<HistorieGesellschafterBeteiligungBetrag>)this).EndNew(IndexOf(item));
		}
		protected override void InsertItem(Int32 index, HistorieGesellschafterBeteiligungBetrag item) {
			_cancelNewHasBeenCalled = false;

			// set parent
			item.Parent = this;

			base.InsertItem(index, item);
			item.ManageObjectState(AktionArt.Einfuegen, false);
		}
		protected override void RemoveItem(Int32 index) {
			this[index].ManageObjectState(AktionArt.Loeschen, false);
			base.RemoveItem(index);

		}
		protected virtual void ApplySortCore(PropertyDescriptor prop, ListSortDescription direction) {
		}
		protected override void RemoveSortCore() {
		}
		public virtual Decimal? GetValue(DateTime? requestedDate) {
			return (Decimal?)SddHelper.GetValue(this, requestedDate,"GueltigVon","GueltigBis","Wert");
		}
		public virtual IList<Decimal?> GetValues(DateTime? von, DateTime? bis) {
			return (IList<Decimal?>)(IList)SddHelper.GetValues(this, von, bis, "GueltigVon","GueltigBis","Wert");
		}
		public virtual IList GetCollection(string key) {
			return SddHelper.GetCollection(this, collectionDictionary, key);
		}
		public virtual void AddCollection(string key, IList collection) {
			if (!collectionDictionary.ContainsKey(key))
				collectionDictionary.Add(key, collection);

		}
		public Decimal? GetValue() {
			return GetValue(DateTime.Now.Date);
		}
		public IList<Decimal?> GetValues() {
			return GetValues(DateTime.Now.Date, DateTime.Now.Date);
		}
	}
}

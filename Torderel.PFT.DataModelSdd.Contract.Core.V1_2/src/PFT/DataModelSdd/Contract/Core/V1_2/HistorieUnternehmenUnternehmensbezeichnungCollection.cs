namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2 {
    using System;
    using System.CodeDom.Compiler;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using Torderel.Framework.Validation;
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    [GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
    [ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.HistorieUnternehmenUnternehmensbezeichnungCollection")]
    [XmlTypeAttribute(TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieUnternehmenUnternehmensbezeichnungC" +
        "ollection")]
    public class HistorieUnternehmenUnternehmensbezeichnungCollection : BindingList<HistorieUnternehmenUnternehmensbezeichnung>, IDataObject {
        private IDataObject _parent;

        public Type ElementType {
            get {
                return typeof(HistorieUnternehmenUnternehmensbezeichnung);
            }
        }
        
        new public HistorieUnternehmenUnternehmensbezeichnung this[int idx] {
            get {
                return this.Items[idx];
            }
            set {
                HistorieUnternehmenUnternehmensbezeichnung oldItem = this.Items[idx];
                base[idx] = value;
                
				if (value != null) {
					value.Parent = this;
				}
				if (!object.ReferenceEquals(oldItem, value)) {
					if (oldItem != null) {
						oldItem.ManageObjectState(AktionArt.Loeschen, false);
					}
					if (value != null) {
						value.ManageObjectState(AktionArt.Einfuegen, false);
					}
				}
            }
        }
        
        public virtual bool IsConsistent {
            get {
                return SddHelper.Consistent(this, "GueltigVon", "GueltigBis");
            }
        }
        
        [XmlIgnore()]
	    [Browsable(false)]
        public virtual IDataObject Parent {
            get {  return _parent;  }
            set {
				_parent = value;
				_parent.AddCollection(this.ElementType.ToString(), (IList)this);
            }
        }
        
        private Dictionary<String, IList> collectionDictionary = new Dictionary<String, IList>();
        
        private bool _cancelNewHasBeenCalled = false;

		public override void CancelNew(int itemIndex) {
			_cancelNewHasBeenCalled = true;
			base.CancelNew(itemIndex);
		}
		
		public void CancelNew(HistorieUnternehmenUnternehmensbezeichnung item) {
			this.CancelNew(this.IndexOf(item));
		}
		
		public override void EndNew(int itemIndex) {
			base.EndNew(itemIndex);
			if(!_cancelNewHasBeenCalled && itemIndex >= 0 && this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null) {
				((IEditableObject)this.Items[itemIndex]).EndEdit();
			}
			_cancelNewHasBeenCalled = false;
		}
		
		public void EndNew(HistorieUnternehmenUnternehmensbezeichnung item) {
			this.EndNew(this.IndexOf(item));
		}
        protected override void InsertItem(int index, HistorieUnternehmenUnternehmensbezeichnung item){
			_cancelNewHasBeenCalled = false;
			item.Parent = this;
			base.InsertItem(index, item); 
			item.ManageObjectState(AktionArt.Einfuegen, false); 
		}
        
        protected override void RemoveItem(int index){
			this[index].ManageObjectState(AktionArt.Loeschen, false);
			base.RemoveItem(index); 
		}
        
        protected virtual void ApplySortCore(PropertyDescriptor prop, ListSortDescription direction) {
            return;
        }

        protected override void RemoveSortCore() {
            return;
        }
        
        public virtual string GetValue(Nullable<DateTime> requestedDate) {
            return ((string)(SddHelper.GetValue(this, requestedDate, "GueltigVon", "GueltigBis", "Wert")));
        }
        
        public virtual IList<string> GetValues(Nullable<DateTime> von, Nullable<DateTime> bis) {
            return ((IList<string>)(SddHelper.GetValues(this, von, bis, "GueltigVon", "GueltigBis", "Wert")));
        }
        
        /// <summary> Liefert eine Collection eines bestimmten Typs, die in DIESEM DataObject
        /// enthalten ist. </summary>
        /// <param name="key">Bezeichner der Collection.</param>
        public virtual System.Collections.IList GetCollection(string key) {
			return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        /// <summary> Fügt eine zusätzliche Collection hinzu </summary>
        /// <param name="key">Bezeichner der Collection.</param>
        /// <param name="collection">Collection</param>
        public virtual void AddCollection(string key, System.Collections.IList collection) {
			if (!this.collectionDictionary.ContainsKey(key)) {
				this.collectionDictionary.Add(key, collection);
			}
        }
        
        public string GetValue() {
            return this.GetValue(new Nullable<System.DateTime>(System.DateTime.Now.Date));
        }
        
        public IList<string> GetValues() {
            return this.GetValues(new Nullable<System.DateTime>(System.DateTime.Now.Date), new Nullable<System.DateTime>(System.DateTime.Now.Date));
        }
    }
}

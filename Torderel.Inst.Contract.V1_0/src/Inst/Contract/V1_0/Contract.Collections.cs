using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using Torderel.Framework;
using Torderel.Framework.Validation;
using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
using System.CodeDom.Compiler;

#pragma warning disable 1591

namespace Torderel.Inst.Contract.V1_0 {
    /// <summary>
    /// Bindable list of Ansprechpartner. Inserted and removed entries record their object state,
    /// and each entry gets this list as its parent.
    /// </summary>
    [ GeneratedCode("XsdGenerator", "1.1.0.0") ]
    [ global::Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.AnsprechpartnerCollection") ]
    [ System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.Inst.Contract.V1_0.AnsprechpartnerCollection")]
    public class AnsprechpartnerCollection : BindingList<Ansprechpartner> , IDataObject {
        
        public global::System.Type ElementType {
            get {
                return typeof(Ansprechpartner);
            }
        }
        
        /// <summary>
        /// Child lists registered by key through AddCollection, usually by a child list's Parent
        /// setter.
        /// </summary>
        private Dictionary<String, IList> collectionDictionary = new Dictionary<String, IList>();
        
        private bool _cancelNewHasBeenCalled;
        
        public new Ansprechpartner this[int idx]
        {
            get 
            {
                return Items[idx];
            }
            set 
            {
                // SetItem raises ListChanged; the old entry is recorded as deleted, the new one as inserted.
                if ( Items[idx] != null ) {
                    Items[idx].ManageObjectState(AktionArt.Loeschen, false);
                }
                base[idx] = value;
                // A null entry may be stored; it simply gets no parent.
                if ( value != null ) {
                    value.Parent = this;
                    value.ManageObjectState(AktionArt.Einfuegen, false);
                }               
            }
        }

        private IDataObject _parent;

        [ XmlIgnore() ]
        [ global::System.ComponentModel.Browsable(false) ]
        public virtual IDataObject Parent {
            get {
                return _parent;
            }
            set {
                // The field is assigned before registration. A null value is therefore stored and
                // then throws on AddCollection.
                _parent = value;
                // Registers this list on the parent under the element's full type name, for
                // example "Torderel.Inst.Contract.V1_0.Ansprechpartner".
                _parent.AddCollection( ElementType.ToString(), this);
            }
        }
                
        public override void CancelNew(int itemIndex) {
            // The flag is set before the base call and stays set even if the index is not the
            // pending new row, for example -1 from IndexOf. The next EndNew then commits nothing.
            _cancelNewHasBeenCalled = true;
            base.CancelNew (itemIndex);
        }
        
        public void CancelNew(Ansprechpartner item) {
            // IndexOf returns -1 for an item not in the list; see CancelNew(int) for the effect.
            CancelNew(IndexOf(item));
        }
        
        public override void EndNew(int itemIndex) {
            base.EndNew(itemIndex);
            if (_cancelNewHasBeenCalled) { _cancelNewHasBeenCalled = false; return; }
            // base.EndNew runs first so the pending-new slot is closed even when the commit below
            // is skipped. A CancelNew since the last insert makes this call a no-op, and the flag
            // is cleared so only that one EndNew is skipped. An index of -1 (item not found) is
            // also skipped.
            if (itemIndex >= 0 && this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null) {
                this.Items[itemIndex].EndEdit();
            }
        }
        
        public void EndNew(Ansprechpartner item) {
            // An item not in the list gives -1, which only runs the base EndNew.
            EndNew(IndexOf(item));
        }

        protected override void InsertItem( int index, Ansprechpartner item ) {
            // Any insert clears a leftover cancel flag, so a CancelNew from an earlier add cannot
            // swallow the EndNew of this one.
            _cancelNewHasBeenCalled = false;
            // Parent is assigned before the base insert raises ListChanged, so listeners already
            // see the item attached to this list. A null item throws here, before the list
            // changes.
            item.Parent = this;            
            base.InsertItem (index, item);
            // The item is marked as inserted only after it is actually in the list. If the base
            // insert throws, the state is left unchanged.
            item.ManageObjectState(AktionArt.Einfuegen, false);
        }
        
        protected override void RemoveItem( int index ) {
            // The item is marked as deleted while the index still points to it. After
            // base.RemoveItem the same index refers to the next entry or is out of range.
            this[index].ManageObjectState(AktionArt.Loeschen, false);
            base.RemoveItem (index);
        }
        
        protected virtual void ApplySortCore( PropertyDescriptor prop, ListSortDescription direction ) { }
        
        /// <summary>
        /// BindingList.RemoveSortCore throws NotSupportedException by default. This override makes
        /// removing a sort a silent no-op.
        /// </summary>
        protected override void RemoveSortCore() {}
        
        public virtual IList GetCollection(string key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, IList collection) {
            // The first list registered for a key wins. Later registrations under the same key are
            // ignored without error.
            if (!collectionDictionary.ContainsKey(key))
                collectionDictionary.Add(key, collection);
        }
        
        /// <summary>
        /// Linear search that returns the first entry with an equal Nummer. It returns null when
        /// there is no match or the list is empty.
        /// </summary>
        public Ansprechpartner GetByNummer(UInt64 Nummer)
        {
            for(int i = 0; i < this.Count; i++) {
                if ( Nummer == this[i].Nummer ) {
                    return this[i];
                }
            }
            return null;
        }
    }
}
namespace Torderel.Inst.Contract.V1_0 {
    /// <summary>
    /// Bindable list of AnnehmendeStelle. Insert, remove, cancel and commit behave as in
    /// AnsprechpartnerCollection.
    /// </summary>
    [ GeneratedCode("XsdGenerator", "1.1.0.0") ]
    [ global::Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.AnnehmendeStelleCollection") ]
    [ System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.Inst.Contract.V1_0.AnnehmendeStelleCollection")]
    public class AnnehmendeStelleCollection : BindingList<AnnehmendeStelle> , IDataObject {
        
        public global::System.Type ElementType {
            get {
                return typeof(AnnehmendeStelle);
            }
        }
        
        private Dictionary<String, IList> collectionDictionary = new Dictionary<String, IList>();
        
        private bool _cancelNewHasBeenCalled;
        
        public new AnnehmendeStelle this[int idx]
        {
            get 
            {
                return Items[idx];
            }
            set 
            {
                // SetItem raises ListChanged; the old entry is recorded as deleted, the new one as inserted.
                if ( Items[idx] != null ) {
                    Items[idx].ManageObjectState(AktionArt.Loeschen, false);
                }
                base[idx] = value;
                if ( value != null ) {
                    value.Parent = this;
                    value.ManageObjectState(AktionArt.Einfuegen, false);
                }               
            }
        }

        private IDataObject _parent;

        [ XmlIgnore() ]
        [ global::System.ComponentModel.Browsable(false) ]
        public virtual IDataObject Parent {
            get {
                return _parent;
            }
            set {
                // A null parent is stored and then throws on the registration below.
                _parent = value;
                _parent.AddCollection( ElementType.ToString(), this);
            }
        }
                
        public override void CancelNew(int itemIndex) {
            _cancelNewHasBeenCalled = true;
            base.CancelNew (itemIndex);
        }
        
        public void CancelNew(AnnehmendeStelle item) {
            CancelNew(IndexOf(item));
        }
        
        public override void EndNew(int itemIndex) {
            base.EndNew(itemIndex);
            if (_cancelNewHasBeenCalled) { _cancelNewHasBeenCalled = false; return; }
            // Skipped after a CancelNew since the last insert. The item's EndEdit runs only when
            // its type has an interface named IEditableObject.
            if (itemIndex >= 0 && this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null) {
                this.Items[itemIndex].EndEdit();
            }
        }
        
        public void EndNew(AnnehmendeStelle item) {
            EndNew(IndexOf(item));
        }

        protected override void InsertItem( int index, AnnehmendeStelle item ) {
            _cancelNewHasBeenCalled = false;
            // Parent is set before the base insert raises ListChanged. A null item throws here.
            item.Parent = this;            
            base.InsertItem (index, item);
            item.ManageObjectState(AktionArt.Einfuegen, false);
        }
        
        protected override void RemoveItem( int index ) {
            // Marked deleted before removal, while the index still refers to this item.
            this[index].ManageObjectState(AktionArt.Loeschen, false);
            base.RemoveItem (index);
        }
        
        protected virtual void ApplySortCore( PropertyDescriptor prop, ListSortDescription direction ) { }
        
        protected override void RemoveSortCore() {}
        
        public virtual IList GetCollection(string key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, IList collection) {
            if (!collectionDictionary.ContainsKey(key))
                collectionDictionary.Add(key, collection);
        }
        
        /// <summary>
        /// First entry whose InstID equals the argument with an ordinal, case-sensitive comparison.
        /// A null argument matches an entry whose InstID is null. Returns null if nothing is found.
        /// </summary>
        public AnnehmendeStelle GetByInstID(String InstID) {
            for(int i = 0; i < this.Count; i++) {
        		if( InstID == this[i].InstID){
        		    return this[i];
        		}
            }
            return null;
        }
        
        /// <summary>
        /// Both Nummer and Land must match, and Land is compared case-sensitively. Returns the
        /// first hit, or null.
        /// </summary>
        public AnnehmendeStelle GetByNummerLand(UInt64 Nummer, String Land) {
            for(int i = 0; i < this.Count; i++) {
        		if( Nummer == this[i].Nummer && Land == this[i].Land){
        		    return this[i];
        		}
            }
            return null;
        }
    }
}
namespace Torderel.Inst.Contract.V1_0 {
    /// <summary>
    /// Bindable list of Arbeitsagentur. Same insert, remove, cancel and commit rules as the other
    /// lists here.
    /// </summary>
    [ GeneratedCode("XsdGenerator", "1.1.0.0") ]
    [ global::Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.ArbeitsagenturCollection") ]
    [ System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.Inst.Contract.V1_0.ArbeitsagenturCollection")]
    public class ArbeitsagenturCollection : BindingList<Arbeitsagentur> , IDataObject {
        
        public global::System.Type ElementType {
            get {
                return typeof(Arbeitsagentur);
            }
        }
        
        private Dictionary<String, IList> collectionDictionary = new Dictionary<String, IList>();
        
        private bool _cancelNewHasBeenCalled;
        
        public new Arbeitsagentur this[int idx]
        {
            get 
            {
                return Items[idx];
            }
            set 
            {
                // SetItem raises ListChanged; the old entry is recorded as deleted, the new one as inserted.
                if ( Items[idx] != null ) {
                    Items[idx].ManageObjectState(AktionArt.Loeschen, false);
                }
                base[idx] = value;
                if ( value != null ) {
                    value.Parent = this;
                    value.ManageObjectState(AktionArt.Einfuegen, false);
                }               
            }
        }

        private IDataObject _parent;

        [ XmlIgnore() ]
        [ global::System.ComponentModel.Browsable(false) ]
        public virtual IDataObject Parent {
            get {
                return _parent;
            }
            set {
                // A null parent is stored and then throws on the registration below.
                _parent = value;
                _parent.AddCollection( ElementType.ToString(), this);
            }
        }
                
        public override void CancelNew(int itemIndex) {
            _cancelNewHasBeenCalled = true;
            base.CancelNew (itemIndex);
        }
        
        public void CancelNew(Arbeitsagentur item) {
            CancelNew(IndexOf(item));
        }
        
        public override void EndNew(int itemIndex) {
            base.EndNew(itemIndex);
            if (_cancelNewHasBeenCalled) { _cancelNewHasBeenCalled = false; return; }
            // Skipped after a CancelNew since the last insert. The commit goes to the item's own
            // EndEdit.
            if (itemIndex >= 0 && this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null) {
                this.Items[itemIndex].EndEdit();
            }
        }
        
        public void EndNew(Arbeitsagentur item) {
            EndNew(IndexOf(item));
        }

        protected override void InsertItem( int index, Arbeitsagentur item ) {
            _cancelNewHasBeenCalled = false;
            // Parent is set before the base insert raises ListChanged. A null item throws here.
            item.Parent = this;            
            base.InsertItem (index, item);
            item.ManageObjectState(AktionArt.Einfuegen, false);
        }
        
        protected override void RemoveItem( int index ) {
            // Marked deleted before removal, while the index still refers to this item.
            this[index].ManageObjectState(AktionArt.Loeschen, false);
            base.RemoveItem (index);
        }
        
        protected virtual void ApplySortCore( PropertyDescriptor prop, ListSortDescription direction ) { }
        
        protected override void RemoveSortCore() {}
        
        public virtual IList GetCollection(string key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, IList collection) {
            if (!collectionDictionary.ContainsKey(key))
                collectionDictionary.Add(key, collection);
        }
        
        /// <summary>
        /// Ordinal match on InstID, where null matches null. Returns the first hit, or null.
        /// </summary>
        public Arbeitsagentur GetByInstID(String InstID) {
            for(int i = 0; i < this.Count; i++) {
        		if( InstID == this[i].InstID){
        		    return this[i];
        		}
            }
            return null;
        }
        
        /// <summary>
        /// Nummer and Land must both match. Returns the first hit, or null.
        /// </summary>
        public Arbeitsagentur GetByNummerLand(UInt64 Nummer, String Land) {
            for(int i = 0; i < this.Count; i++) {
        		if( Nummer == this[i].Nummer && Land == this[i].Land){
        		    return this[i];
        		}
            }
            return null;
        }
    }
}
namespace Torderel.Inst.Contract.V1_0 {
    /// <summary>
    /// Bindable list of Firmenbuchgericht. Same insert, remove, cancel and commit rules as the
    /// other lists here.
    /// </summary>
    [ GeneratedCode("XsdGenerator", "1.1.0.0") ]
    [ global::Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.FirmenbuchgerichtCollection") ]
    [ System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.Inst.Contract.V1_0.FirmenbuchgerichtCollection")]
    public class FirmenbuchgerichtCollection : BindingList<Firmenbuchgericht> , IDataObject {
        
        public global::System.Type ElementType {
            get {
                return typeof(Firmenbuchgericht);
            }
        }
        
        private Dictionary<String, IList> collectionDictionary = new Dictionary<String, IList>();
        
        private bool _cancelNewHasBeenCalled;
        
        public new Firmenbuchgericht this[int idx]
        {
            get 
            {
                return Items[idx];
            }
            set 
            {
                // SetItem raises ListChanged; the old entry is recorded as deleted, the new one as inserted.
                if ( Items[idx] != null ) {
                    Items[idx].ManageObjectState(AktionArt.Loeschen, false);
                }
                base[idx] = value;
                if ( value != null ) {
                    value.Parent = this;
                    value.ManageObjectState(AktionArt.Einfuegen, false);
                }               
            }
        }

        private IDataObject _parent;

        [ XmlIgnore() ]
        [ global::System.ComponentModel.Browsable(false) ]
        public virtual IDataObject Parent {
            get {
                return _parent;
            }
            set {
                // A null parent is stored and then throws on the registration below.
                _parent = value;
                _parent.AddCollection( ElementType.ToString(), this);
            }
        }
                
        public override void CancelNew(int itemIndex) {
            _cancelNewHasBeenCalled = true;
            base.CancelNew (itemIndex);
        }
        
        public void CancelNew(Firmenbuchgericht item) {
            CancelNew(IndexOf(item));
        }
        
        public override void EndNew(int itemIndex) {
            base.EndNew(itemIndex);
            if (_cancelNewHasBeenCalled) { _cancelNewHasBeenCalled = false; return; }
            // Skipped after a CancelNew since the last insert.
            if (itemIndex >= 0 && this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null) {
                this.Items[itemIndex].EndEdit();
            }
        }
        
        public void EndNew(Firmenbuchgericht item) {
            EndNew(IndexOf(item));
        }

        protected override void InsertItem( int index, Firmenbuchgericht item ) {
            _cancelNewHasBeenCalled = false;
            // Parent is set before the base insert raises ListChanged. A null item throws here.
            item.Parent = this;            
            base.InsertItem (index, item);
            item.ManageObjectState(AktionArt.Einfuegen, false);
        }
        
        protected override void RemoveItem( int index ) {
            // Marked deleted before removal, while the index still refers to this item.
            this[index].ManageObjectState(AktionArt.Loeschen, false);
            base.RemoveItem (index);
        }
        
        protected virtual void ApplySortCore( PropertyDescriptor prop, ListSortDescription direction ) { }
        
        protected override void RemoveSortCore() {}
        
        public virtual IList GetCollection(string key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, IList collection) {
            if (!collectionDictionary.ContainsKey(key))
                collectionDictionary.Add(key, collection);
        }
        
        /// <summary>
        /// Ordinal match on InstID, where null matches null. Returns the first hit, or null.
        /// </summary>
        public Firmenbuchgericht GetByInstID(String InstID) {
            for(int i = 0; i < this.Count; i++) {
        		if( InstID == this[i].InstID){
        		    return this[i];
        		}
            }
            return null;
        }
        
        /// <summary>
        /// Nummer and Land must both match. Returns the first hit, or null.
        /// </summary>
        public Firmenbuchgericht GetByNummerLand(UInt64 Nummer, String Land) {
            for(int i = 0; i < this.Count; i++) {
        		if( Nummer == this[i].Nummer && Land == this[i].Land){
        		    return this[i];
        		}
            }
            return null;
        }
    }
}
namespace Torderel.Inst.Contract.V1_0 {
    /// <summary>
    /// Bindable list of Kreditinstitut. Here Nummer is a string, so the lookups compare it as text.
    /// </summary>
    [ GeneratedCode("XsdGenerator", "1.1.0.0") ]
    [ global::Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.KreditinstitutCollection") ]
    [ System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.Inst.Contract.V1_0.KreditinstitutCollection")]
    public class KreditinstitutCollection : BindingList<Kreditinstitut> , IDataObject {
        
        public global::System.Type ElementType {
            get {
                return typeof(Kreditinstitut);
            }
        }
        
        private Dictionary<String, IList> collectionDictionary = new Dictionary<String, IList>();
        
        private bool _cancelNewHasBeenCalled;
        
        public new Kreditinstitut this[int idx]
        {
            get 
            {
                return Items[idx];
            }
            set 
            {
                // SetItem raises ListChanged; the old entry is recorded as deleted, the new one as inserted.
                if ( Items[idx] != null ) {
                    Items[idx].ManageObjectState(AktionArt.Loeschen, false);
                }
                base[idx] = value;
                if ( value != null ) {
                    value.Parent = this;
                    value.ManageObjectState(AktionArt.Einfuegen, false);
                }               
            }
        }

        private IDataObject _parent;

        [ XmlIgnore() ]
        [ global::System.ComponentModel.Browsable(false) ]
        public virtual IDataObject Parent {
            get {
                return _parent;
            }
            set {
                // A null parent is stored and then throws on the registration below.
                _parent = value;
                _parent.AddCollection( ElementType.ToString(), this);
            }
        }
                
        public override void CancelNew(int itemIndex) {
            _cancelNewHasBeenCalled = true;
            base.CancelNew (itemIndex);
        }
        
        public void CancelNew(Kreditinstitut item) {
            CancelNew(IndexOf(item));
        }
        
        public override void EndNew(int itemIndex) {
            base.EndNew(itemIndex);
            if (_cancelNewHasBeenCalled) { _cancelNewHasBeenCalled = false; return; }
            // Skipped after a CancelNew since the last insert.
            if (itemIndex >= 0 && this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null) {
                this.Items[itemIndex].EndEdit();
            }
        }
        
        public void EndNew(Kreditinstitut item) {
            EndNew(IndexOf(item));
        }

        protected override void InsertItem( int index, Kreditinstitut item ) {
            _cancelNewHasBeenCalled = false;
            // Parent is set before the base insert raises ListChanged. A null item throws here.
            item.Parent = this;            
            base.InsertItem (index, item);
            item.ManageObjectState(AktionArt.Einfuegen, false);
        }
        
        protected override void RemoveItem( int index ) {
            // Marked deleted before removal, while the index still refers to this item.
            this[index].ManageObjectState(AktionArt.Loeschen, false);
            base.RemoveItem (index);
        }
        
        protected virtual void ApplySortCore( PropertyDescriptor prop, ListSortDescription direction ) { }
        
        protected override void RemoveSortCore() {}
        
        public virtual IList GetCollection(string key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, IList collection) {
            if (!collectionDictionary.ContainsKey(key))
                collectionDictionary.Add(key, collection);
        }
        
        /// <summary>
        /// Ordinal match on InstID, where null matches null. Returns the first hit, or null.
        /// </summary>
        public Kreditinstitut GetByInstID(String InstID) {
            for(int i = 0; i < this.Count; i++) {
        		if( InstID == this[i].InstID){
        		    return this[i];
        		}
            }
            return null;
        }
        
        /// <summary>
        /// Nummer is compared as a string, so "0123" and "123" differ, and null matches null.
        /// Returns the first hit, or null.
        /// </summary>
        public Kreditinstitut GetByNummerLand(String Nummer, String Land) {
            for(int i = 0; i < this.Count; i++) {
        		if( Nummer == this[i].Nummer && Land == this[i].Land){
        		    return this[i];
        		}
            }
            return null;
        }
        
        /// <summary>
        /// All three of Nummer, Land and BIC must match, each compared ordinally and
        /// case-sensitively. Returns the first hit, or null.
        /// </summary>
        public Kreditinstitut GetByNummerLandBIC(String Nummer, String Land, String BIC) {
            for(int i = 0; i < this.Count; i++) {
        		if( Nummer == this[i].Nummer && Land == this[i].Land && BIC == this[i].BIC){
        		    return this[i];
        		}
            }
            return null;
        }
        
        /// <summary>
        /// Returns every entry with this Nummer, in list order. With no match it returns an empty
        /// list, never null.
        /// </summary>
        public List<Kreditinstitut> GetByNummerLandBICByNummer(String Nummer) {
            List<Kreditinstitut> list = new List<Kreditinstitut>();
            for(int i = 0; i < this.Count; i++) {
        		if( Nummer == this[i].Nummer ){
        		    list.Add(this[i]);
        		}
            }
            return list;
        }
        
        /// <summary>
        /// Returns every entry with this Land, in list order. With no match it returns an empty
        /// list, never null.
        /// </summary>
        public List<Kreditinstitut> GetByNummerLandBICByLand(String Land) {
            List<Kreditinstitut> list = new List<Kreditinstitut>();
            for(int i = 0; i < this.Count; i++) {
        		if( Land == this[i].Land ){
        		    list.Add(this[i]);
        		}
            }
            return list;
        }
        
        /// <summary>
        /// Returns every entry with this BIC, compared case-sensitively. With no match it returns
        /// an empty list, never null.
        /// </summary>
        public List<Kreditinstitut> GetByNummerLandBICByBIC(String BIC) {
            List<Kreditinstitut> list = new List<Kreditinstitut>();
            for(int i = 0; i < this.Count; i++) {
        		if( BIC == this[i].BIC ){
        		    list.Add(this[i]);
        		}
            }
            return list;
        }
    }
}
namespace Torderel.Inst.Contract.V1_0 {
    /// <summary>
    /// Bindable list of Kreditinstitutfiliale. Here Nummer is numeric, unlike in
    /// KreditinstitutCollection.
    /// </summary>
    [ GeneratedCode("XsdGenerator", "1.1.0.0") ]
    [ global::Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.KreditinstitutfilialeCollection") ]
    [ System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.Inst.Contract.V1_0.KreditinstitutfilialeCollection")]
    public class KreditinstitutfilialeCollection : BindingList<Kreditinstitutfiliale> , IDataObject {
        
        public global::System.Type ElementType {
            get {
                return typeof(Kreditinstitutfiliale);
            }
        }
        
        private Dictionary<String, IList> collectionDictionary = new Dictionary<String, IList>();
        
        private bool _cancelNewHasBeenCalled;
        
        public new Kreditinstitutfiliale this[int idx]
        {
            get 
            {
                return Items[idx];
            }
            set 
            {
                // SetItem raises ListChanged; the old entry is recorded as deleted, the new one as inserted.
                if ( Items[idx] != null ) {
                    Items[idx].ManageObjectState(AktionArt.Loeschen, false);
                }
                base[idx] = value;
                if ( value != null ) {
                    value.Parent = this;
                    value.ManageObjectState(AktionArt.Einfuegen, false);
                }               
            }
        }

        private IDataObject _parent;

        [ XmlIgnore() ]
        [ global::System.ComponentModel.Browsable(false) ]
        public virtual IDataObject Parent {
            get {
                return _parent;
            }
            set {
                // A null parent is stored and then throws on the registration below.
                _parent = value;
                _parent.AddCollection( ElementType.ToString(), this);
            }
        }
                
        public override void CancelNew(int itemIndex) {
            _cancelNewHasBeenCalled = true;
            base.CancelNew (itemIndex);
        }
        
        public void CancelNew(Kreditinstitutfiliale item) {
            CancelNew(IndexOf(item));
        }
        
        public override void EndNew(int itemIndex) {
            base.EndNew(itemIndex);
            if (_cancelNewHasBeenCalled) { _cancelNewHasBeenCalled = false; return; }
            // Skipped after a CancelNew since the last insert.
            if (itemIndex >= 0 && this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null) {
                this.Items[itemIndex].EndEdit();
            }
        }
        
        public void EndNew(Kreditinstitutfiliale item) {
            EndNew(IndexOf(item));
        }

        protected override void InsertItem( int index, Kreditinstitutfiliale item ) {
            _cancelNewHasBeenCalled = false;
            // Parent is set before the base insert raises ListChanged. A null item throws here.
            item.Parent = this;            
            base.InsertItem (index, item);
            item.ManageObjectState(AktionArt.Einfuegen, false);
        }
        
        protected override void RemoveItem( int index ) {
            // Marked deleted before removal, while the index still refers to this item.
            this[index].ManageObjectState(AktionArt.Loeschen, false);
            base.RemoveItem (index);
        }
        
        protected virtual void ApplySortCore( PropertyDescriptor prop, ListSortDescription direction ) { }
        
        protected override void RemoveSortCore() {}
        
        public virtual IList GetCollection(string key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, IList collection) {
            if (!collectionDictionary.ContainsKey(key))
                collectionDictionary.Add(key, collection);
        }
        
        /// <summary>
        /// Ordinal match on InstID. Returns the first hit, or null.
        /// </summary>
        public Kreditinstitutfiliale GetByInstID(String InstID) {
            for(int i = 0; i < this.Count; i++) {
        		if( InstID == this[i].InstID){
        		    return this[i];
        		}
            }
            return null;
        }
        
        /// <summary>
        /// Nummer and Land must both match. Returns the first hit, or null.
        /// </summary>
        public Kreditinstitutfiliale GetByNummerLand(UInt64 Nummer, String Land) {
            for(int i = 0; i < this.Count; i++) {
        		if( Nummer == this[i].Nummer && Land == this[i].Land){
        		    return this[i];
        		}
            }
            return null;
        }
    }
}
namespace Torderel.Inst.Contract.V1_0 {
    /// <summary>
    /// Bindable list of Berufsgenossenschaft. Same insert, remove, cancel and commit rules as the
    /// other lists here.
    /// </summary>
    [ GeneratedCode("XsdGenerator", "1.1.0.0") ]
    [ global::Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.BerufsgenossenschaftCollection") ]
    [ System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.Inst.Contract.V1_0.BerufsgenossenschaftCollection")]
    public class BerufsgenossenschaftCollection : BindingList<Berufsgenossenschaft> , IDataObject {
        
        public global::System.Type ElementType {
            get {
                return typeof(Berufsgenossenschaft);
            }
        }
        
        private Dictionary<String, IList> collectionDictionary = new Dictionary<String, IList>();
        
        private bool _cancelNewHasBeenCalled;
        
        public new Berufsgenossenschaft this[int idx]
        {
            get 
            {
                return Items[idx];
            }
            set 
            {
                // SetItem raises ListChanged; the old entry is recorded as deleted, the new one as inserted.
                if ( Items[idx] != null ) {
                    Items[idx].ManageObjectState(AktionArt.Loeschen, false);
                }
                base[idx] = value;
                if ( value != null ) {
                    value.Parent = this;
                    value.ManageObjectState(AktionArt.Einfuegen, false);
                }               
            }
        }

        private IDataObject _parent;

        [ XmlIgnore() ]
        [ global::System.ComponentModel.Browsable(false) ]
        public virtual IDataObject Parent {
            get {
                return _parent;
            }
            set {
                // A null parent is stored and then throws on the registration below.
                _parent = value;
                _parent.AddCollection( ElementType.ToString(), this);
            }
        }
                
        public override void CancelNew(int itemIndex) {
            _cancelNewHasBeenCalled = true;
            base.CancelNew (itemIndex);
        }
        
        public void CancelNew(Berufsgenossenschaft item) {
            CancelNew(IndexOf(item));
        }
        
        public override void EndNew(int itemIndex) {
            base.EndNew(itemIndex);
            if (_cancelNewHasBeenCalled) { _cancelNewHasBeenCalled = false; return; }
            // Skipped after a CancelNew since the last insert.
            if (itemIndex >= 0 && this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null) {
                this.Items[itemIndex].EndEdit();
            }
        }
        
        public void EndNew(Berufsgenossenschaft item) {
            EndNew(IndexOf(item));
        }

        protected override void InsertItem( int index, Berufsgenossenschaft item ) {
            _cancelNewHasBeenCalled = false;
            // Parent is set before the base insert raises ListChanged. A null item throws here.
            item.Parent = this;            
            base.InsertItem (index, item);
            item.ManageObjectState(AktionArt.Einfuegen, false);
        }
        
        protected override void RemoveItem( int index ) {
            // Marked deleted before removal, while the index still refers to this item.
            this[index].ManageObjectState(AktionArt.Loeschen, false);
            base.RemoveItem (index);
        }
        
        protected virtual void ApplySortCore( PropertyDescriptor prop, ListSortDescription direction ) { }
        
        protected override void RemoveSortCore() {}
        
        public virtual IList GetCollection(string key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, IList collection) {
            if (!collectionDictionary.ContainsKey(key))
                collectionDictionary.Add(key, collection);
        }
        
        /// <summary>
        /// Ordinal match on InstID. Returns the first hit, or null.
        /// </summary>
        public Berufsgenossenschaft GetByInstID(String InstID) {
            for(int i = 0; i < this.Count; i++) {
        		if( InstID == this[i].InstID){
        		    return this[i];
        		}
            }
            return null;
        }
        
        /// <summary>
        /// Nummer and Land must both match. Returns the first hit, or null.
        /// </summary>
        public Berufsgenossenschaft GetByNummerLand(UInt64 Nummer, String Land) {
            for(int i = 0; i < this.Count; i++) {
        		if( Nummer == this[i].Nummer && Land == this[i].Land){
        		    return this[i];
        		}
            }
            return null;
        }
    }
}
namespace Torderel.Inst.Contract.V1_0 {
    /// <summary>
    /// Bindable list of BerufsgenossenschaftNiederlassung. Its number lookup takes a UInt32, not a
    /// UInt64 as in the other numeric lists.
    /// </summary>
    [ GeneratedCode("XsdGenerator", "1.1.0.0") ]
    [ global::Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.BerufsgenossenschaftNiederlassungCollection") ]
    [ System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.Inst.Contract.V1_0.BerufsgenossenschaftNiederlassungCollection")]
    public class BerufsgenossenschaftNiederlassungCollection : BindingList<BerufsgenossenschaftNiederlassung> , IDataObject {
        
        public global::System.Type ElementType {
            get {
                return typeof(BerufsgenossenschaftNiederlassung);
            }
        }
        
        private Dictionary<String, IList> collectionDictionary = new Dictionary<String, IList>();
        
        private bool _cancelNewHasBeenCalled;
        
        public new BerufsgenossenschaftNiederlassung this[int idx]
        {
            get 
            {
                return Items[idx];
            }
            set 
            {
                // SetItem raises ListChanged; the old entry is recorded as deleted, the new one as inserted.
                if ( Items[idx] != null ) {
                    Items[idx].ManageObjectState(AktionArt.Loeschen, false);
                }
                base[idx] = value;
                if ( value != null ) {
                    value.Parent = this;
                    value.ManageObjectState(AktionArt.Einfuegen, false);
                }               
            }
        }

        private IDataObject _parent;

        [ XmlIgnore() ]
        [ global::System.ComponentModel.Browsable(false) ]
        public virtual IDataObject Parent {
            get {
                return _parent;
            }
            set {
                // A null parent is stored and then throws on the registration below.
                _parent = value;
                _parent.AddCollection( ElementType.ToString(), this);
            }
        }
                
        public override void CancelNew(int itemIndex) {
            _cancelNewHasBeenCalled = true;
            base.CancelNew (itemIndex);
        }
        
        public void CancelNew(BerufsgenossenschaftNiederlassung item) {
            CancelNew(IndexOf(item));
        }
        
        public override void EndNew(int itemIndex) {
            base.EndNew(itemIndex);
            if (_cancelNewHasBeenCalled) { _cancelNewHasBeenCalled = false; return; }
            // Skipped after a CancelNew since the last insert.
            if (itemIndex >= 0 && this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null) {
                this.Items[itemIndex].EndEdit();
            }
        }
        
        public void EndNew(BerufsgenossenschaftNiederlassung item) {
            EndNew(IndexOf(item));
        }

        protected override void InsertItem( int index, BerufsgenossenschaftNiederlassung item ) {
            _cancelNewHasBeenCalled = false;
            // Parent is set before the base insert raises ListChanged. A null item throws here.
            item.Parent = this;            
            base.InsertItem (index, item);
            item.ManageObjectState(AktionArt.Einfuegen, false);
        }
        
        protected override void RemoveItem( int index ) {
            // Marked deleted before removal, while the index still refers to this item.
            this[index].ManageObjectState(AktionArt.Loeschen, false);
            base.RemoveItem (index);
        }
        
        protected virtual void ApplySortCore( PropertyDescriptor prop, ListSortDescription direction ) { }
        
        protected override void RemoveSortCore() {}
        
        public virtual IList GetCollection(string key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, IList collection) {
            if (!collectionDictionary.ContainsKey(key))
                collectionDictionary.Add(key, collection);
        }
        
        /// <summary>
        /// Ordinal match on InstID. Returns the first hit, or null.
        /// </summary>
        public BerufsgenossenschaftNiederlassung GetByInstID(String InstID) {
            for(int i = 0; i < this.Count; i++) {
        		if( InstID == this[i].InstID){
        		    return this[i];
        		}
            }
            return null;
        }
        
        /// <summary>
        /// Nummer and Land must both match. Returns the first hit, or null.
        /// </summary>
        public BerufsgenossenschaftNiederlassung GetByNummerLand(UInt32 Nummer, String Land) {
            for(int i = 0; i < this.Count; i++) {
        		if( Nummer == this[i].Nummer && Land == this[i].Land){
        		    return this[i];
        		}
            }
            return null;
        }
    }
}

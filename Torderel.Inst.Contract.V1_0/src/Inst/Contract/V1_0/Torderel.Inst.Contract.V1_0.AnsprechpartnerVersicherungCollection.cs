namespace Torderel.Inst.Contract.V1_0 {
    using System;
    using System.Xml.Serialization;
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    /// <summary>
    /// In der Sammlung <c>AnsprechpartnerVersicherungCollection</c> werden alle Instanzen des Typs <c>AnsprechpartnerVersicherung</c> verwaltet.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.Inst.Contract.V1_0.AnsprechpartnerVersicherungCollection")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.AnsprechpartnerVersicherungCollection")]
    public class AnsprechpartnerVersicherungCollection : System.ComponentModel.BindingList<AnsprechpartnerVersicherung>, IDataObject {
        
        private bool _cancelNewHasBeenCalled = false;
        
        private IDataObject _parent;
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = 
                new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        public System.Type ElementType {
            get {
                return typeof(AnsprechpartnerVersicherung);
            }
        }

        public AnsprechpartnerVersicherung this[int idx] {
            get {
                return this.Items[idx];
            }
            set {
                if ( (this.Items[idx] != null ) ) {
                    this.Items[idx].ManageObjectState(AktionArt.Loeschen, false);
                }
                base[idx] = value;
                if ( (value != null ) ) {
                    value.Parent = this;
                    value.ManageObjectState(AktionArt.Einfuegen, false);
                }
            }
        }
        
        /// <summary>
        /// Der übergeordnete Knoten
        /// </summary>
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public virtual IDataObject Parent {
            get {
                return _parent;
            }
            set {
                _parent = value;
                _parent.AddCollection(ElementType.ToString(), this);
            }
        }
        
        /// <summary>
        /// bricht NewItem ab
        /// </summary>
        /// <param name="itemIndex">Index des Items in der Liste</param>
        public override void CancelNew(int itemIndex) {
            _cancelNewHasBeenCalled = true;
            base.CancelNew(itemIndex);
        }
        
        /// <summary>
        /// bricht den Prozess der Hinzufügens ab, so dass das neue Element danach nicht in der Liste enthalten ist
        /// </summary>
        /// <param name="item">das neue Element</param>
        public void CancelNew(AnsprechpartnerVersicherung item) {
            this.CancelNew(IndexOf(item));
        }
        
        /// <summary>
        /// beendet die Prozess des Hinzufügens Items
        /// </summary>
        /// <param name="itemIndex">Index des Items in der Liste</param>
        public override void EndNew(int itemIndex) {
            base.EndNew(itemIndex);
            if ( !_cancelNewHasBeenCalled && (itemIndex >= 0) && (this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null) ) {
                this.Items[itemIndex].EndEdit();
            }
            _cancelNewHasBeenCalled = false;
        }
        
        /// <summary>
        /// beendet die Prozess des Hinzufügens Items
        /// </summary>
        /// <param name="item">das neue Element</param>
        public void EndNew(AnsprechpartnerVersicherung item) {
            this.EndNew(IndexOf(item));
        }
        
        /// <summary>
        /// diese Methode wird für jedes Element bei dessen Anfügen aufgerufen
        /// </summary>
        /// <param name="item">das neue Element</param>
        /// <param name="index">Index des Items in der Liste</param>
        protected override void InsertItem(int index, AnsprechpartnerVersicherung item) {
            _cancelNewHasBeenCalled = false;
            item.Parent = this;
            base.InsertItem(index, item);
            item.ManageObjectState(AktionArt.Einfuegen, false);
        }
        
        /// <summary>
        /// diese Methode wird für jedes Element bei über die Liste gesamthaft aufgerufen, um daran zu erinnern,
        /// dass das Element in der Datenbank gelöscht ist
        /// </summary>
        /// <param name="index">Index des Items in der Liste</param>
        protected override void RemoveItem(int index) {
            this[index].ManageObjectState(AktionArt.Loeschen, false);
            base.RemoveItem(index);
        }
        
        /// <summary>
        /// wird aufgerufen bei der Ausführung von ApplySort
        /// </summary>
        protected virtual void ApplySortCore(System.ComponentModel.PropertyDescriptor prop,System.ComponentModel.ListSortDescription direction) {
        }

        /// <summary>
        /// wird aufgerufen bei der Ausführung von RemoveSort
        /// </summary>
        protected override void RemoveSortCore() {
        }
        
        
        
        /// <summary>
        /// Diese Methode gibt die in der internen Sammlung gespeicherten Sammlungen zurück,
        /// und wird benutzt in Zusammenhang mit dem Plugin-Mechanismus.
        /// 
        /// Wichtig: auf Top-Ebene, in Collections finden sich gerechnete Collections, die 'Children' genannt werden, der Schlüssel ist der Name des ElementTypes 
        /// Aber bci von Instanzen in Collections finden sich Collections von Children, der Schlüssel ist <c>zu Übernahme:
        /// 
        /// Selektor + _' + Eigenschaft</c>
        /// 
        /// </summary>
        /// <returns>gefundene Collection als IList</returns>
        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }

        /// <summary>
        /// Sammlung hinzufügen, die an die Bindung teilnehmen
        /// Anmerkung: Eine Collection, besonders eine ParentColl, sollte hier nur einmal hinzugefügt werden
        /// deshalb ist hier das Prüfen auf Vorhandensein eingebaut
        /// </summary>
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if (!(collectionDictionary.ContainsKey(key))) {
                collectionDictionary.Add(key, collection);
            }
        }

        /// <summary>
        /// liefert das Element mit dem PrimaryKey Nummer
        /// </summary>
        public AnsprechpartnerVersicherung GetByNummer(UInt64 Nummer) {
            for ( int n = 0; n < Count; n++) {
                if ( Nummer == this[n].Nummer ) {
                    return this[n];
                }
            }
            return null;
        }
        /// <summary>
        /// Initialisiert die Instanz der Klasse <c>AnsprechpartnerVersicherungCollection</c>.
        /// </summary>
        public AnsprechpartnerVersicherungCollection() {
        }
    }
}

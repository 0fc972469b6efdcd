using System;

#pragma warning disable 1591

namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2
{
    // hisorieUnternehmenZusaetzlicheBezeichnungenName3zeilig3

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieUnternehmenZusaetzlicheBezeichnungenName3zeilig3Collection")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.HistorieUnternehmenZusaetzlicheBezeichnungenName3zeilig3Collection")]
    public class HistorieUnternehmenZusaetzlicheBezeichnungenName3zeilig3Collection : System.ComponentModel.BindingList<HistorieUnternehmenZusaetzlicheBezeichnungenName3zeilig3>, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject
    {
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        private bool _cancelNewHasBeenCalled;
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;

        public System.Type ElementType
        {
            get { return typeof (HistorieUnternehmenZusaetzlicheBezeichnungenName3zeilig3); }
        }

        public HistorieUnternehmenZusaetzlicheBezeichnungenName3zeilig3 this[int idx]
        {
            get
            {
                return this.Items[idx];
            }
            set
            {
                HistorieUnternehmenZusaetzlicheBezeichnungenName3zeilig3 oldItem = this.Items[idx];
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

        virtual public bool IsConsistent
        {
            get { return SddHelper.Consistent(this, "GueltigVon", "GueltigBis"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        virtual public Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent
        {
            get { return _parent; }
            set
            {
                _parent = value;
                _parent.AddCollection(ElementType.ToString(), this);
            }
        }

        public override void CancelNew(int itemIndex)
        {
            _cancelNewHasBeenCalled = true;
            base.CancelNew(itemIndex);
        }

        public void CancelNew(HistorieUnternehmenZusaetzlicheBezeichnungenName3zeilig3 item)
        {
            CancelNew(IndexOf(item));
        }

        public override void EndNew(int itemIndex)
        {
            base.EndNew(itemIndex);

            // Bug 100051
            // if there was a CancelNew call, this Items[itemIndex] object will return null after returning from EndNew
            // that's why check this only if _cancelNewHasBeenCalled == false
            if (!_cancelNewHasBeenCalled && itemIndex >= 0 && this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null)
            {
                this.Items[itemIndex].EndEdit();
            }
            // reset it now; a parent collection doesn't know anything about the child collections
            _cancelNewHasBeenCalled = false;
        }

        public void EndNew(HistorieUnternehmenZusaetzlicheBezeichnungenName3zeilig3 item)
        {
            EndNew(IndexOf(item));
        }

        protected override void InsertItem(int index, HistorieUnternehmenZusaetzlicheBezeichnungenName3zeilig3 item)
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

        public virtual string GetValue(DateTime? requestedDate)
        {
            return (string) SddHelper.GetValue(this, requestedDate, "GueltigVon", "GueltigBis", "Wert"); 
        }

        public virtual System.Collections.Generic.IList<string> GetValues(DateTime? von, DateTime? bis)
        {
            return (System.Collections.Generic.IList<string>) SddHelper.GetValues(this, von, bis, "GueltigVon", "GueltigBis", "Wert");
        }

        public virtual System.Collections.IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }

        public virtual void AddCollection(string key, System.Collections.IList collection)
        {
            if (!collectionDictionary.ContainsKey(key))
            {
                collectionDictionary.Add(key, collection);
            }
        }

        public string GetValue()
        {
            return GetValue(DateTime.Now.Date);
        }

        public System.Collections.Generic.IList<string> GetValues()
        {
            return GetValues(DateTime.Now.Date, DateTime.Now.Date);
        }
    }
}

namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2
{
    // hisorieUnternehmenBetrieblicheDatenBranchenBezeichnung

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieUnternehmenBetrieblicheDatenBranchenBezeichnungCollection")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.HistorieUnternehmenBetrieblicheDatenBranchenBezeichnungCollection")]
    public class HistorieUnternehmenBetrieblicheDatenBranchenBezeichnungCollection : System.ComponentModel.BindingList<HistorieUnternehmenBetrieblicheDatenBranchenBezeichnung>, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject
    {
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        private bool _cancelNewHasBeenCalled;
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;

        public System.Type ElementType
        {
            get { return typeof (HistorieUnternehmenBetrieblicheDatenBranchenBezeichnung); }
        }

        public HistorieUnternehmenBetrieblicheDatenBranchenBezeichnung this[int idx]
        {
            get
            {
                return this.Items[idx];
            }
            set
            {
                HistorieUnternehmenBetrieblicheDatenBranchenBezeichnung oldItem = this.Items[idx];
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

        virtual public bool IsConsistent
        {
            get { return SddHelper.Consistent(this, "GueltigVon", "GueltigBis"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        virtual public Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent
        {
            get { return _parent; }
            set
            {
                _parent = value;
                _parent.AddCollection(ElementType.ToString(), this);
            }
        }

        public override void CancelNew(int itemIndex)
        {
            _cancelNewHasBeenCalled = true;
            base.CancelNew(itemIndex);
        }

        public void CancelNew(HistorieUnternehmenBetrieblicheDatenBranchenBezeichnung item)
        {
            CancelNew(IndexOf(item));
        }

        public override void EndNew(int itemIndex)
        {
            base.EndNew(itemIndex);

            // Bug 100051
            // if there was a CancelNew call, this Items[itemIndex] object will return null after returning from EndNew
            // that's why check this only if _cancelNewHasBeenCalled == false
            if (!_cancelNewHasBeenCalled && itemIndex >= 0 && this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null)
            {
                this.Items[itemIndex].EndEdit();
            }
            // reset it now; a parent collection doesn't know anything about the child collections
            _cancelNewHasBeenCalled = false;
        }

        public void EndNew(HistorieUnternehmenBetrieblicheDatenBranchenBezeichnung item)
        {
            EndNew(IndexOf(item));
        }

        protected override void InsertItem(int index, HistorieUnternehmenBetrieblicheDatenBranchenBezeichnung item)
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

        public virtual string GetValue(DateTime? requestedDate)
        {
            return (string) SddHelper.GetValue(this, requestedDate, "GueltigVon", "GueltigBis", "Wert"); 
        }

        public virtual System.Collections.Generic.IList<string> GetValues(DateTime? von, DateTime? bis)
        {
            return (System.Collections.Generic.IList<string>) SddHelper.GetValues(this, von, bis, "GueltigVon", "GueltigBis", "Wert");
        }

        public virtual System.Collections.IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }

        public virtual void AddCollection(string key, System.Collections.IList collection)
        {
            if (!collectionDictionary.ContainsKey(key))
            {
                collectionDictionary.Add(key, collection);
            }
        }

        public string GetValue()
        {
            return GetValue(DateTime.Now.Date);
        }

        public System.Collections.Generic.IList<string> GetValues()
        {
            return GetValues(DateTime.Now.Date, DateTime.Now.Date);
        }
    }
}

namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2
{
    // hisorieUnternehmenBetrieblicheDatenBranchen2008Bezeichnung

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieUnternehmenBetrieblicheDatenBranchen2008BezeichnungCollection")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.HistorieUnternehmenBetrieblicheDatenBranchen2008BezeichnungCollection")]
    public class HistorieUnternehmenBetrieblicheDatenBranchen2008BezeichnungCollection : System.ComponentModel.BindingList<HistorieUnternehmenBetrieblicheDatenBranchen2008Bezeichnung>, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject
    {
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        private bool _cancelNewHasBeenCalled;
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;

        public System.Type ElementType
        {
            get { return typeof (HistorieUnternehmenBetrieblicheDatenBranchen2008Bezeichnung); }
        }

        public HistorieUnternehmenBetrieblicheDatenBranchen2008Bezeichnung this[int idx]
        {
            get
            {
                return this.Items[idx];
            }
            set
            {
                HistorieUnternehmenBetrieblicheDatenBranchen2008Bezeichnung oldItem = this.Items[idx];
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

        virtual public bool IsConsistent
        {
            get { return SddHelper.Consistent(this, "GueltigVon", "GueltigBis"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        virtual public Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent
        {
            get { return _parent; }
            set
            {
                _parent = value;
                _parent.AddCollection(ElementType.ToString(), this);
            }
        }

        public override void CancelNew(int itemIndex)
        {
            _cancelNewHasBeenCalled = true;
            base.CancelNew(itemIndex);
        }

        public void CancelNew(HistorieUnternehmenBetrieblicheDatenBranchen2008Bezeichnung item)
        {
            CancelNew(IndexOf(item));
        }

        public override void EndNew(int itemIndex)
        {
            base.EndNew(itemIndex);

            // Bug 100051
            // if there was a CancelNew call, this Items[itemIndex] object will return null after returning from EndNew
            // that's why check this only if _cancelNewHasBeenCalled == false
            if (!_cancelNewHasBeenCalled && itemIndex >= 0 && this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null)
            {
                this.Items[itemIndex].EndEdit();
            }
            // reset it now; a parent collection doesn't know anything about the child collections
            _cancelNewHasBeenCalled = false;
        }

        public void EndNew(HistorieUnternehmenBetrieblicheDatenBranchen2008Bezeichnung item)
        {
            EndNew(IndexOf(item));
        }

        protected override void InsertItem(int index, HistorieUnternehmenBetrieblicheDatenBranchen2008Bezeichnung item)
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

        public virtual string GetValue(DateTime? requestedDate)
        {
            return (string) SddHelper.GetValue(this, requestedDate, "GueltigVon", "GueltigBis", "Wert"); 
        }

        public virtual System.Collections.Generic.IList<string> GetValues(DateTime? von, DateTime? bis)
        {
            return (System.Collections.Generic.IList<string>) SddHelper.GetValues(this, von, bis, "GueltigVon", "GueltigBis", "Wert");
        }

        public virtual System.Collections.IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }

        public virtual void AddCollection(string key, System.Collections.IList collection)
        {
            if (!collectionDictionary.ContainsKey(key))
            {
                collectionDictionary.Add(key, collection);
            }
        }

        public string GetValue()
        {
            return GetValue(DateTime.Now.Date);
        }

        public System.Collections.Generic.IList<string> GetValues()
        {
            return GetValues(DateTime.Now.Date, DateTime.Now.Date);
        }
    }

}

namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2
{
    // hisorieUnternehmenBetrieblicheDatenBranchen2008Branchenschluessel

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieUnternehmenBetrieblicheDatenBranchen2008BranchenschluesselCollection")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.HistorieUnternehmenBetrieblicheDatenBranchen2008BranchenschluesselCollection")]
    public class HistorieUnternehmenBetrieblicheDatenBranchen2008BranchenschluesselCollection : System.ComponentModel.BindingList<HistorieUnternehmenBetrieblicheDatenBranchen2008Branchenschluessel>, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject
    {
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        private bool _cancelNewHasBeenCalled;
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;

        public System.Type ElementType
        {
            get { return typeof (HistorieUnternehmenBetrieblicheDatenBranchen2008Branchenschluessel); }
        }

        public HistorieUnternehmenBetrieblicheDatenBranchen2008Branchenschluessel this[int idx]
        {
            get
            {
                return this.Items[idx];
            }
            set
            {
                HistorieUnternehmenBetrieblicheDatenBranchen2008Branchenschluessel oldItem = this.Items[idx];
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

        virtual public bool IsConsistent
        {
            get { return SddHelper.Consistent(this, "GueltigVon", "GueltigBis"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        virtual public Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent
        {
            get { return _parent; }
            set
            {
                _parent = value;
                _parent.AddCollection(ElementType.ToString(), this);
            }
        }

        public override void CancelNew(int itemIndex)
        {
            _cancelNewHasBeenCalled = true;
            base.CancelNew(itemIndex);
        }

        public void CancelNew(HistorieUnternehmenBetrieblicheDatenBranchen2008Branchenschluessel item)
        {
            CancelNew(IndexOf(item));
        }

        public override void EndNew(int itemIndex)
        {
            base.EndNew(itemIndex);

            // Bug 100051
            // if there was a CancelNew call, this Items[itemIndex] object will return null after returning from EndNew
            // that's why check this only if _cancelNewHasBeenCalled == false
            if (!_cancelNewHasBeenCalled && itemIndex >= 0 && this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null)
            {
                this.Items[itemIndex].EndEdit();
            }
            // reset it now; a parent collection doesn't know anything about the child collections
            _cancelNewHasBeenCalled = false;
        }

        public void EndNew(HistorieUnternehmenBetrieblicheDatenBranchen2008Branchenschluessel item)
        {
            EndNew(IndexOf(item));
        }

        protected override void InsertItem(int index, HistorieUnternehmenBetrieblicheDatenBranchen2008Branchenschluessel item)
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

        public virtual string GetValue(DateTime? requestedDate)
        {
            return (string) SddHelper.GetValue(this, requestedDate, "GueltigVon", "GueltigBis", "Wert"); 
        }

        public virtual System.Collections.Generic.IList<string> GetValues(DateTime? von, DateTime? bis)
        {
            return (System.Collections.Generic.IList<string>) SddHelper.GetValues(this, von, bis, "GueltigVon", "GueltigBis", "Wert");
        }

        public virtual System.Collections.IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }

        public virtual void AddCollection(string key, System.Collections.IList collection)
        {
            if (!collectionDictionary.ContainsKey(key))
            {
                collectionDictionary.Add(key, collection);
            }
        }

        public string GetValue()
        {
            return GetValue(DateTime.Now.Date);
        }

        public System.Collections.Generic.IList<string> GetValues()
        {
            return GetValues(DateTime.Now.Date, DateTime.Now.Date);
        }
    }
}

namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2
{
    // hisorieUnternehmenBetrieblicheDatenBranchenBranchenschluesselMAD

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieUnternehmenBetrieblicheDatenBranchenBranchenschluesselMADCollection")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.HistorieUnternehmenBetrieblicheDatenBranchenBranchenschluesselMADCollection")]
    public class HistorieUnternehmenBetrieblicheDatenBranchenBranchenschluesselMADCollection : System.ComponentModel.BindingList<HistorieUnternehmenBetrieblicheDatenBranchenBranchenschluesselMAD>, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject
    {
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        private bool _cancelNewHasBeenCalled;
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;

        public System.Type ElementType
        {
            get { return typeof (HistorieUnternehmenBetrieblicheDatenBranchenBranchenschluesselMAD); }
        }

        public HistorieUnternehmenBetrieblicheDatenBranchenBranchenschluesselMAD this[int idx]
        {
            get
            {
                return this.Items[idx];
            }
            set
            {
                HistorieUnternehmenBetrieblicheDatenBranchenBranchenschluesselMAD oldItem = this.Items[idx];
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

        virtual public bool IsConsistent
        {
            get { return SddHelper.Consistent(this, "GueltigVon", "GueltigBis"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        virtual public Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent
        {
            get { return _parent; }
            set
            {
                _parent = value;
                _parent.AddCollection(ElementType.ToString(), this);
            }
        }

        public override void CancelNew(int itemIndex)
        {
            _cancelNewHasBeenCalled = true;
            base.CancelNew(itemIndex);
        }

        public void CancelNew(HistorieUnternehmenBetrieblicheDatenBranchenBranchenschluesselMAD item)
        {
            CancelNew(IndexOf(item));
        }

        public override void EndNew(int itemIndex)
        {
            base.EndNew(itemIndex);

            // Bug 100051
            // if there was a CancelNew call, this Items[itemIndex] object will return null after returning from EndNew
            // that's why check this only if _cancelNewHasBeenCalled == false
            if (!_cancelNewHasBeenCalled && itemIndex >= 0 && this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null)
            {
                this.Items[itemIndex].EndEdit();
            }
            // reset it now; a parent collection doesn't know anything about the child collections
            _cancelNewHasBeenCalled = false;
        }

        public void EndNew(HistorieUnternehmenBetrieblicheDatenBranchenBranchenschluesselMAD item)
        {
            EndNew(IndexOf(item));
        }

        protected override void InsertItem(int index, HistorieUnternehmenBetrieblicheDatenBranchenBranchenschluesselMAD item)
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

        public virtual string GetValue(DateTime? requestedDate)
        {
            return (string) SddHelper.GetValue(this, requestedDate, "GueltigVon", "GueltigBis", "Wert"); 
        }

        public virtual System.Collections.Generic.IList<string> GetValues(DateTime? von, DateTime? bis)
        {
            return (System.Collections.Generic.IList<string>) SddHelper.GetValues(this, von, bis, "GueltigVon", "GueltigBis", "Wert");
        }

        public virtual System.Collections.IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }

        public virtual void AddCollection(string key, System.Collections.IList collection)
        {
            if (!collectionDictionary.ContainsKey(key))
            {
                collectionDictionary.Add(key, collection);
            }
        }

        public string GetValue()
        {
            return GetValue(DateTime.Now.Date);
        }

        public System.Collections.Generic.IList<string> GetValues()
        {
            return GetValues(DateTime.Now.Date, DateTime.Now.Date);
        }
    }

}

namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2
{
    // hisorieUnternehmenBetrieblicheDatenBranchenBranchenschluessel

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieUnternehmenBetrieblicheDatenBranchenBranchenschluesselCollection")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.HistorieUnternehmenBetrieblicheDatenBranchenBranchenschluesselCollection")]
    public class HistorieUnternehmenBetrieblicheDatenBranchenBranchenschluesselCollection : System.ComponentModel.BindingList<HistorieUnternehmenBetrieblicheDatenBranchenBranchenschluessel>, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject
    {
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        private bool _cancelNewHasBeenCalled;
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;

        public System.Type ElementType
        {
            get { return typeof (HistorieUnternehmenBetrieblicheDatenBranchenBranchenschluessel); }
        }

        public HistorieUnternehmenBetrieblicheDatenBranchenBranchenschluessel this[int idx]
        {
            get
            {
                return this.Items[idx];
            }
            set
            {
                HistorieUnternehmenBetrieblicheDatenBranchenBranchenschluessel oldItem = this.Items[idx];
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

        virtual public bool IsConsistent
        {
            get { return SddHelper.Consistent(this, "GueltigVon", "GueltigBis"); }
        }

        [System.Xml.Serialization.XmlIgnore]
        [System.ComponentModel.Browsable(false)]
        virtual public Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent
        {
            get { return _parent; }
            set
            {
                _parent = value;
                _parent.AddCollection(ElementType.ToString(), this);
            }
        }

        public override void CancelNew(int itemIndex)
        {
            _cancelNewHasBeenCalled = true;
            base.CancelNew(itemIndex);
        }

        public void CancelNew(HistorieUnternehmenBetrieblicheDatenBranchenBranchenschluessel item)
        {
            CancelNew(IndexOf(item));
        }

        public override void EndNew(int itemIndex)
        {
            base.EndNew(itemIndex);

            // Bug 100051
            // if there was a CancelNew call, this Items[itemIndex] object will return null after returning from EndNew
            // that's why check this only if _cancelNewHasBeenCalled == false
            if (!_cancelNewHasBeenCalled && itemIndex >= 0 && this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null)
            {
                this.Items[itemIndex].EndEdit();
            }
            // reset it now; a parent collection doesn't know anything about the child collections
            _cancelNewHasBeenCalled = false;
        }

        public void EndNew(HistorieUnternehmenBetrieblicheDatenBranchenBranchenschluessel item)
        {
            EndNew(IndexOf(item));
        }

        protected override void InsertItem(int index, HistorieUnternehmenBetrieblicheDatenBranchenBranchenschluessel item)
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

        public virtual string GetValue(DateTime? requestedDate)
        {
            return (string) SddHelper.GetValue(this, requestedDate, "GueltigVon", "GueltigBis", "Wert"); 
        }

        public virtual System.Collections.Generic.IList<string> GetValues(DateTime? von, DateTime? bis)
        {
            return (System.Collections.Generic.IList<string>) SddHelper.GetValues(this, von, bis, "GueltigVon", "GueltigBis", "Wert");
        }

        public virtual System.Collections.IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }

        public virtual void AddCollection(string key, System.Collections.IList collection)
        {
            if (!collectionDictionary.ContainsKey(key))
            {
                collectionDictionary.Add(key, collection);
            }
        }

        public string GetValue()
        {
            return GetValue(DateTime.Now.Date);
        }

        public System.Collections.Generic.IList<string> GetValues()
        {
            return GetValues(DateTime.Now.Date, DateTime.Now.Date);
        }
    }
}

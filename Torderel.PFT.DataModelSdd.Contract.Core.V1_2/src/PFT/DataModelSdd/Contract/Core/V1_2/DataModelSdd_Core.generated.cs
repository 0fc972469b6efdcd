namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.HistorieUnternehmenBetrieblicheDatenBranchen2008BranchenschluesselMADCollection")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieUnternehmenBetrieblicheDatenBranchen2008BranchenschluesselMADCollection")]
    public class HistorieUnternehmenBetrieblicheDatenBranchen2008BranchenschluesselMADCollection : System.ComponentModel.BindingList<HistorieUnternehmenBetrieblicheDatenBranchen2008BranchenschluesselMAD>, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject {
        private bool _cancelNewHasBeenCalled;
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        public System.Type ElementType {
            get {
                return typeof(HistorieUnternehmenBetrieblicheDatenBranchen2008BranchenschluesselMAD);
            }
        }
        public HistorieUnternehmenBetrieblicheDatenBranchen2008BranchenschluesselMAD this[int idx] {
            get {
                return this.Items[idx];
            }
            set {
                HistorieUnternehmenBetrieblicheDatenBranchen2008BranchenschluesselMAD oldItem = this.Items[idx];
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return _parent;
            }
            set {
                _parent = value;
                _parent.AddCollection(ElementType.ToString(), this);
            }
        }
        public override void CancelNew(int itemIndex) {
            _cancelNewHasBeenCalled = true;
            base.CancelNew(itemIndex);
        }
        public void CancelNew(HistorieUnternehmenBetrieblicheDatenBranchen2008BranchenschluesselMAD item) {
            this.CancelNew(this.IndexOf(item));
        }
        public override void EndNew(int itemIndex) {
            base.EndNew(itemIndex);
            if (((_cancelNewHasBeenCalled == false) 
                        && ((itemIndex >= 0) 
                        && (this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null)))) {
                this.Items[itemIndex].EndEdit();
            }
            _cancelNewHasBeenCalled = false;
        }
        public void EndNew(HistorieUnternehmenBetrieblicheDatenBranchen2008BranchenschluesselMAD item) {
            this.EndNew(this.IndexOf(item));
        }
        protected override void InsertItem(int index, HistorieUnternehmenBetrieblicheDatenBranchen2008BranchenschluesselMAD item) {
            _cancelNewHasBeenCalled = false;
            item.Parent = this;
            base.InsertItem(index, item);
            item.ManageObjectState(AktionArt.Einfuegen, false);
        }
        protected override void RemoveItem(int index) {
            this[index].ManageObjectState(AktionArt.Loeschen, false);
            base.RemoveItem(index);
        }
        protected virtual void ApplySortCore(System.ComponentModel.PropertyDescriptor prop, System.ComponentModel.ListSortDescription direction) {
        }
        protected override void RemoveSortCore() {
        }
        public virtual string GetValue(System.Nullable<System.DateTime> requestedDate) {
            return ((string)(SddHelper.GetValue(this, requestedDate, "GueltigVon", "GueltigBis", "Wert")));
        }
        public virtual System.Collections.Generic.IList<string> GetValues(System.Nullable<System.DateTime> von, System.Nullable<System.DateTime> bis) {
            return ((System.Collections.Generic.IList<string>)(SddHelper.GetValues(this, von, bis, "GueltigVon", "GueltigBis", "Wert")));
        }
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((collectionDictionary.ContainsKey(key) == false)) {
                collectionDictionary.Add(key, collection);
            }
        }
        public string GetValue() {
            return this.GetValue(System.DateTime.Now.Date);
        }
        public System.Collections.Generic.IList<string> GetValues() {
            return this.GetValues(System.DateTime.Now.Date, System.DateTime.Now.Date);
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.HistorieUnternehmenBetrieblicheDatenWirtschaftsjahrCollection")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieUnternehmenBetrieblicheDatenWirtschaftsjahrCollection")]
    public class HistorieUnternehmenBetrieblicheDatenWirtschaftsjahrCollection : System.ComponentModel.BindingList<HistorieUnternehmenBetrieblicheDatenWirtschaftsjahr>, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject {
        private bool _cancelNewHasBeenCalled;
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        public System.Type ElementType {
            get {
                return typeof(HistorieUnternehmenBetrieblicheDatenWirtschaftsjahr);
            }
        }
        public HistorieUnternehmenBetrieblicheDatenWirtschaftsjahr this[int idx] {
            get {
                return this.Items[idx];
            }
            set {
                HistorieUnternehmenBetrieblicheDatenWirtschaftsjahr oldItem = this.Items[idx];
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return _parent;
            }
            set {
                _parent = value;
                _parent.AddCollection(ElementType.ToString(), this);
            }
        }
        public override void CancelNew(int itemIndex) {
            _cancelNewHasBeenCalled = true;
            base.CancelNew(itemIndex);
        }
        public void CancelNew(HistorieUnternehmenBetrieblicheDatenWirtschaftsjahr item) {
            this.CancelNew(this.IndexOf(item));
        }
        public override void EndNew(int itemIndex) {
            base.EndNew(itemIndex);
            if (((_cancelNewHasBeenCalled == false) 
                        && ((itemIndex >= 0) 
                        && (this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null)))) {
                this.Items[itemIndex].EndEdit();
            }
            _cancelNewHasBeenCalled = false;
        }
        public void EndNew(HistorieUnternehmenBetrieblicheDatenWirtschaftsjahr item) {
            this.EndNew(this.IndexOf(item));
        }
        protected override void InsertItem(int index, HistorieUnternehmenBetrieblicheDatenWirtschaftsjahr item) {
            _cancelNewHasBeenCalled = false;
            item.Parent = this;
            base.InsertItem(index, item);
            item.ManageObjectState(AktionArt.Einfuegen, false);
        }
        protected override void RemoveItem(int index) {
            this[index].ManageObjectState(AktionArt.Loeschen, false);
            base.RemoveItem(index);
        }
        protected virtual void ApplySortCore(System.ComponentModel.PropertyDescriptor prop, System.ComponentModel.ListSortDescription direction) {
        }
        protected override void RemoveSortCore() {
        }
        public virtual string GetValue(System.Nullable<System.DateTime> requestedDate) {
            return ((string)(SddHelper.GetValue(this, requestedDate, "GueltigVon", "GueltigBis", "Wert")));
        }
        public virtual System.Collections.Generic.IList<string> GetValues(System.Nullable<System.DateTime> von, System.Nullable<System.DateTime> bis) {
            return ((System.Collections.Generic.IList<string>)(SddHelper.GetValues(this, von, bis, "GueltigVon", "GueltigBis", "Wert")));
        }
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((collectionDictionary.ContainsKey(key) == false)) {
                collectionDictionary.Add(key, collection);
            }
        }
        public string GetValue() {
            return this.GetValue(System.DateTime.Now.Date);
        }
        public System.Collections.Generic.IList<string> GetValues() {
            return this.GetValues(System.DateTime.Now.Date, System.DateTime.Now.Date);
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.HistorieUnternehmenBetrieblicheDatenBundeslandCollection")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieUnternehmenBetrieblicheDatenBundeslandCollection")]
    public class HistorieUnternehmenBetrieblicheDatenBundeslandCollection : System.ComponentModel.BindingList<HistorieUnternehmenBetrieblicheDatenBundesland>, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject {
        private bool _cancelNewHasBeenCalled;
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        public System.Type ElementType {
            get {
                return typeof(HistorieUnternehmenBetrieblicheDatenBundesland);
            }
        }
        public HistorieUnternehmenBetrieblicheDatenBundesland this[int idx] {
            get {
                return this.Items[idx];
            }
            set {
                HistorieUnternehmenBetrieblicheDatenBundesland oldItem = this.Items[idx];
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return _parent;
            }
            set {
                _parent = value;
                _parent.AddCollection(ElementType.ToString(), this);
            }
        }
        public override void CancelNew(int itemIndex) {
            _cancelNewHasBeenCalled = true;
            base.CancelNew(itemIndex);
        }
        public void CancelNew(HistorieUnternehmenBetrieblicheDatenBundesland item) {
            this.CancelNew(this.IndexOf(item));
        }
        public override void EndNew(int itemIndex) {
            base.EndNew(itemIndex);
            if (((_cancelNewHasBeenCalled == false) 
                        && ((itemIndex >= 0) 
                        && (this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null)))) {
                this.Items[itemIndex].EndEdit();
            }
            _cancelNewHasBeenCalled = false;
        }
        public void EndNew(HistorieUnternehmenBetrieblicheDatenBundesland item) {
            this.EndNew(this.IndexOf(item));
        }
        protected override void InsertItem(int index, HistorieUnternehmenBetrieblicheDatenBundesland item) {
            _cancelNewHasBeenCalled = false;
            item.Parent = this;
            base.InsertItem(index, item);
            item.ManageObjectState(AktionArt.Einfuegen, false);
        }
        protected override void RemoveItem(int index) {
            this[index].ManageObjectState(AktionArt.Loeschen, false);
            base.RemoveItem(index);
        }
        protected virtual void ApplySortCore(System.ComponentModel.PropertyDescriptor prop, System.ComponentModel.ListSortDescription direction) {
        }
        protected override void RemoveSortCore() {
        }
        public virtual string GetValue(System.Nullable<System.DateTime> requestedDate) {
            return ((string)(SddHelper.GetValue(this, requestedDate, "GueltigVon", "GueltigBis", "Wert")));
        }
        public virtual System.Collections.Generic.IList<string> GetValues(System.Nullable<System.DateTime> von, System.Nullable<System.DateTime> bis) {
            return ((System.Collections.Generic.IList<string>)(SddHelper.GetValues(this, von, bis, "GueltigVon", "GueltigBis", "Wert")));
        }
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((collectionDictionary.ContainsKey(key) == false)) {
                collectionDictionary.Add(key, collection);
            }
        }
        public string GetValue() {
            return this.GetValue(System.DateTime.Now.Date);
        }
        public System.Collections.Generic.IList<string> GetValues() {
            return this.GetValues(System.DateTime.Now.Date, System.DateTime.Now.Date);
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.HistorieUnternehmenBetrieblicheDatenBundeslandMADCollection")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieUnternehmenBetrieblicheDatenBundeslandMADCollection")]
    public class HistorieUnternehmenBetrieblicheDatenBundeslandMADCollection : System.ComponentModel.BindingList<HistorieUnternehmenBetrieblicheDatenBundeslandMAD>, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject {
        private bool _cancelNewHasBeenCalled;
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        public System.Type ElementType {
            get {
                return typeof(HistorieUnternehmenBetrieblicheDatenBundeslandMAD);
            }
        }
        public HistorieUnternehmenBetrieblicheDatenBundeslandMAD this[int idx] {
            get {
                return this.Items[idx];
            }
            set {
                HistorieUnternehmenBetrieblicheDatenBundeslandMAD oldItem = this.Items[idx];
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return _parent;
            }
            set {
                _parent = value;
                _parent.AddCollection(ElementType.ToString(), this);
            }
        }
        public override void CancelNew(int itemIndex) {
            _cancelNewHasBeenCalled = true;
            base.CancelNew(itemIndex);
        }
        public void CancelNew(HistorieUnternehmenBetrieblicheDatenBundeslandMAD item) {
            this.CancelNew(this.IndexOf(item));
        }
        public override void EndNew(int itemIndex) {
            base.EndNew(itemIndex);
            if (((_cancelNewHasBeenCalled == false) 
                        && ((itemIndex >= 0) 
                        && (this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null)))) {
                this.Items[itemIndex].EndEdit();
            }
            _cancelNewHasBeenCalled = false;
        }
        public void EndNew(HistorieUnternehmenBetrieblicheDatenBundeslandMAD item) {
            this.EndNew(this.IndexOf(item));
        }
        protected override void InsertItem(int index, HistorieUnternehmenBetrieblicheDatenBundeslandMAD item) {
            _cancelNewHasBeenCalled = false;
            item.Parent = this;
            base.InsertItem(index, item);
            item.ManageObjectState(AktionArt.Einfuegen, false);
        }
        protected override void RemoveItem(int index) {
            this[index].ManageObjectState(AktionArt.Loeschen, false);
            base.RemoveItem(index);
        }
        protected virtual void ApplySortCore(System.ComponentModel.PropertyDescriptor prop, System.ComponentModel.ListSortDescription direction) {
        }
        protected override void RemoveSortCore() {
        }
        public virtual System.Nullable<byte> GetValue(System.Nullable<System.DateTime> requestedDate) {
            return ((System.Nullable<byte>)(SddHelper.GetValue(this, requestedDate, "GueltigVon", "GueltigBis", "Wert")));
        }
        public virtual System.Collections.Generic.IList<System.Nullable<byte>> GetValues(System.Nullable<System.DateTime> von, System.Nullable<System.DateTime> bis) {
            return ((System.Collections.Generic.IList<System.Nullable<byte>>)(SddHelper.GetValues(this, von, bis, "GueltigVon", "GueltigBis", "Wert")));
        }
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((collectionDictionary.ContainsKey(key) == false)) {
                collectionDictionary.Add(key, collection);
            }
        }
        public System.Nullable<byte> GetValue() {
            return this.GetValue(System.DateTime.Now.Date);
        }
        public System.Collections.Generic.IList<System.Nullable<byte>> GetValues() {
            return this.GetValues(System.DateTime.Now.Date, System.DateTime.Now.Date);
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.HistorieUnternehmenBetrieblicheDatenRegisterEingetragenerFirmennameCollection")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieUnternehmenBetrieblicheDatenRegisterEingetragenerFirmennameCollection")]
    public class HistorieUnternehmenBetrieblicheDatenRegisterEingetragenerFirmennameCollection : System.ComponentModel.BindingList<HistorieUnternehmenBetrieblicheDatenRegisterEingetragenerFirmenname>, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject {
        private bool _cancelNewHasBeenCalled;
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        public System.Type ElementType {
            get {
                return typeof(HistorieUnternehmenBetrieblicheDatenRegisterEingetragenerFirmenname);
            }
        }
        public HistorieUnternehmenBetrieblicheDatenRegisterEingetragenerFirmenname this[int idx] {
            get {
                return this.Items[idx];
            }
            set {
                HistorieUnternehmenBetrieblicheDatenRegisterEingetragenerFirmenname oldItem = this.Items[idx];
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return _parent;
            }
            set {
                _parent = value;
                _parent.AddCollection(ElementType.ToString(), this);
            }
        }
        public override void CancelNew(int itemIndex) {
            _cancelNewHasBeenCalled = true;
            base.CancelNew(itemIndex);
        }
        public void CancelNew(HistorieUnternehmenBetrieblicheDatenRegisterEingetragenerFirmenname item) {
            this.CancelNew(this.IndexOf(item));
        }
        public override void EndNew(int itemIndex) {
            base.EndNew(itemIndex);
            if (((_cancelNewHasBeenCalled == false) 
                        && ((itemIndex >= 0) 
                        && (this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null)))) {
                this.Items[itemIndex].EndEdit();
            }
            _cancelNewHasBeenCalled = false;
        }
        public void EndNew(HistorieUnternehmenBetrieblicheDatenRegisterEingetragenerFirmenname item) {
            this.EndNew(this.IndexOf(item));
        }
        protected override void InsertItem(int index, HistorieUnternehmenBetrieblicheDatenRegisterEingetragenerFirmenname item) {
            _cancelNewHasBeenCalled = false;
            item.Parent = this;
            base.InsertItem(index, item);
            item.ManageObjectState(AktionArt.Einfuegen, false);
        }
        protected override void RemoveItem(int index) {
            this[index].ManageObjectState(AktionArt.Loeschen, false);
            base.RemoveItem(index);
        }
        protected virtual void ApplySortCore(System.ComponentModel.PropertyDescriptor prop, System.ComponentModel.ListSortDescription direction) {
        }
        protected override void RemoveSortCore() {
        }
        public virtual string GetValue(System.Nullable<System.DateTime> requestedDate) {
            return ((string)(SddHelper.GetValue(this, requestedDate, "GueltigVon", "GueltigBis", "Wert")));
        }
        public virtual System.Collections.Generic.IList<string> GetValues(System.Nullable<System.DateTime> von, System.Nullable<System.DateTime> bis) {
            return ((System.Collections.Generic.IList<string>)(SddHelper.GetValues(this, von, bis, "GueltigVon", "GueltigBis", "Wert")));
        }
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((collectionDictionary.ContainsKey(key) == false)) {
                collectionDictionary.Add(key, collection);
            }
        }
        public string GetValue() {
            return this.GetValue(System.DateTime.Now.Date);
        }
        public System.Collections.Generic.IList<string> GetValues() {
            return this.GetValues(System.DateTime.Now.Date, System.DateTime.Now.Date);
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.HistorieUnternehmenKurznameCollection")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieUnternehmenKurznameCollection")]
    public class HistorieUnternehmenKurznameCollection : System.ComponentModel.BindingList<HistorieUnternehmenKurzname>, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject {
        private bool _cancelNewHasBeenCalled;
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        public System.Type ElementType {
            get {
                return typeof(HistorieUnternehmenKurzname);
            }
        }
        public HistorieUnternehmenKurzname this[int idx] {
            get {
                return this.Items[idx];
            }
            set {
                HistorieUnternehmenKurzname oldItem = this.Items[idx];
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
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return _parent;
            }
            set {
                _parent = value;
                _parent.AddCollection(ElementType.ToString(), this);
            }
        }
        public override void CancelNew(int itemIndex) {
            _cancelNewHasBeenCalled = true;
            base.CancelNew(itemIndex);
        }
        public void CancelNew(HistorieUnternehmenKurzname item) {
            this.CancelNew(this.IndexOf(item));
        }
        public override void EndNew(int itemIndex) {
            base.EndNew(itemIndex);
            if (((_cancelNewHasBeenCalled == false) 
                        && ((itemIndex >= 0) 
                        && (this.Items[itemIndex].GetType().GetInterface("IEditableObject") != null)))) {
                this.Items[itemIndex].EndEdit();
            }
            _cancelNewHasBeenCalled = false;
        }
        public void EndNew(HistorieUnternehmenKurzname item) {
            this.EndNew(this.IndexOf(item));
        }
        protected override void InsertItem(int index, HistorieUnternehmenKurzname item) {
            _cancelNewHasBeenCalled = false;
            item.Parent = this;
            base.InsertItem(index, item);
            item.ManageObjectState(AktionArt.Einfuegen, false);
        }
        protected override void RemoveItem(int index) {
            this[index].ManageObjectState(AktionArt.Loeschen, false);
            base.RemoveItem(index);
        }
        protected virtual void ApplySortCore(System.ComponentModel.PropertyDescriptor prop, System.ComponentModel.ListSortDescription direction) {
        }
        protected override void RemoveSortCore() {
        }
        public virtual string GetValue(System.Nullable<System.DateTime> requestedDate) {
            return ((string)(SddHelper.GetValue(this, requestedDate, "GueltigVon", "GueltigBis", "Wert")));
        }
        public virtual System.Collections.Generic.IList<string> GetValues(System.Nullable<System.DateTime> von, System.Nullable<System.DateTime> bis) {
            return ((System.Collections.Generic.IList<string>)(SddHelper.GetValues(this, von, bis, "GueltigVon", "GueltigBis", "Wert")));
        }
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((collectionDictionary.ContainsKey(key) == false)) {
                collectionDictionary.Add(key, collection);
            }
        }
        public string GetValue() {
            return this.GetValue(System.DateTime.Now.Date);
        }
        public System.Collections.Generic.IList<string> GetValues() {
            return this.GetValues(System.DateTime.Now.Date, System.DateTime.Now.Date);
        }
    }
}

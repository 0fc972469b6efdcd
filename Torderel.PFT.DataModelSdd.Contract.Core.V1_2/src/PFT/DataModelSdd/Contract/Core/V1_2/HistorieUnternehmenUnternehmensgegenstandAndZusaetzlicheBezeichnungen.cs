namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2 {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieUnternehmenUnternehmensgegenstand")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.HistorieUnternehmenUnternehmensgegenstand")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    [System.ComponentModel.DesignerCategory("code")]
    public class HistorieUnternehmenUnternehmensgegenstand : object, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, System.ComponentModel.IEditableObject, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        [Torderel.Framework.Dataelements.DataelementAttribute(12, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Int, DeId="12", ShortHandExpression="DAT", Description="Datenelement 12")]
        public System.Nullable<System.DateTime> GueltigVon {
            get {
                return this.gueltigVonField;
            }
            set {
                if ((this.GueltigVon != value)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.gueltigVonField = value;
                    this.NotifyPropertyChanged("GueltigVon");
                }
            }
        }
        
        private System.Nullable<System.DateTime> gueltigVonField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        [Torderel.Framework.Dataelements.DataelementAttribute(12, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Int, DeId="12", ShortHandExpression="DAT", Description="Datenelement 12")]
        public System.Nullable<System.DateTime> GueltigBis {
            get {
                return this.gueltigBisField;
            }
            set {
                if ((this.GueltigBis != value)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.gueltigBisField = value;
                    this.NotifyPropertyChanged("GueltigBis");
                }
            }
        }
        
        private System.Nullable<System.DateTime> gueltigBisField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [Torderel.Framework.Dataelements.DataelementAttribute(2374, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Int, DeId="2374", ShortHandExpression="UNTG_IN", Description="Datenelement 2374")]
        public string Wert {
            get {
                return this.wertField;
            }
            set {
                if ((value != this.Wert)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.wertField = value;
                    this.NotifyPropertyChanged("Wert");
                }
            }
        }
        
        private string wertField;
        
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        private HistorieUnternehmenUnternehmensgegenstand _clone;
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        
        public virtual object Clone() {
            return SddHelper.Clone(this);
        }
        
        public virtual void BeginEdit() {
            if ((this._clone == null)) {
                this._clone = ((HistorieUnternehmenUnternehmensgegenstand)(this.Clone()));
            }
        }
        
        public virtual void EndEdit() {
            this._clone = null;
        }
        
        public virtual void CancelEdit() {
            SddHelper.Copy(this._clone, this);
            this._clone = null;
            this.ManageObjectState(AktionArt.Aendern, true);
        }
        
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
        
        public virtual void Delete() {
            var ds = this.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieUnternehmenUnternehmensgegenstand");
            if ((ds != null)) {
                ds.Remove(this);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieUnternehmenZusaetzlicheBezeichnung" +
        "enName2zeilig1")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.HistorieUnternehmenZusaetzlicheBezeichnungenName2z" +
        "eilig1")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    [System.ComponentModel.DesignerCategory("code")]
    public class HistorieUnternehmenZusaetzlicheBezeichnungenName2zeilig1 : object, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, System.ComponentModel.IEditableObject, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> GueltigVon {
            get {
                return this.gueltigVonField;
            }
            set {
                if ((this.GueltigVon != value)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.gueltigVonField = value;
                    this.NotifyPropertyChanged("GueltigVon");
                }
            }
        }
        
        private System.Nullable<System.DateTime> gueltigVonField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> GueltigBis {
            get {
                return this.gueltigBisField;
            }
            set {
                if ((this.GueltigBis != value)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.gueltigBisField = value;
                    this.NotifyPropertyChanged("GueltigBis");
                }
            }
        }
        
        private System.Nullable<System.DateTime> gueltigBisField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Wert {
            get {
                return this.wertField;
            }
            set {
                if ((value != this.Wert)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.wertField = value;
                    this.NotifyPropertyChanged("Wert");
                }
            }
        }
        
        private string wertField;
        
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        private HistorieUnternehmenZusaetzlicheBezeichnungenName2zeilig1 _clone;
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        
        public virtual object Clone() {
            return SddHelper.Clone(this);
        }
        
        public virtual void BeginEdit() {
            if ((this._clone == null)) {
                this._clone = ((HistorieUnternehmenZusaetzlicheBezeichnungenName2zeilig1)(this.Clone()));
            }
        }
        
        public virtual void EndEdit() {
            this._clone = null;
        }
        
        public virtual void CancelEdit() {
            SddHelper.Copy(this._clone, this);
            this._clone = null;
            this.ManageObjectState(AktionArt.Aendern, true);
        }
        
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
        
        public virtual void Delete() {
            var ds = this.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieUnternehmenZusaetzlicheBezeichnungenName2zeilig1");
            if ((ds != null)) {
                ds.Remove(this);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieUnternehmenZusaetzlicheBezeichnung" +
        "enName2zeilig2")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.HistorieUnternehmenZusaetzlicheBezeichnungenName2z" +
        "eilig2")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    [System.ComponentModel.DesignerCategory("code")]
    public class HistorieUnternehmenZusaetzlicheBezeichnungenName2zeilig2 : object, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, System.ComponentModel.IEditableObject, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> GueltigVon {
            get {
                return this.gueltigVonField;
            }
            set {
                if ((this.GueltigVon != value)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.gueltigVonField = value;
                    this.NotifyPropertyChanged("GueltigVon");
                }
            }
        }
        
        private System.Nullable<System.DateTime> gueltigVonField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> GueltigBis {
            get {
                return this.gueltigBisField;
            }
            set {
                if ((this.GueltigBis != value)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.gueltigBisField = value;
                    this.NotifyPropertyChanged("GueltigBis");
                }
            }
        }
        
        private System.Nullable<System.DateTime> gueltigBisField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Wert {
            get {
                return this.wertField;
            }
            set {
                if ((value != this.Wert)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.wertField = value;
                    this.NotifyPropertyChanged("Wert");
                }
            }
        }
        
        private string wertField;
        
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        private HistorieUnternehmenZusaetzlicheBezeichnungenName2zeilig2 _clone;
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        
        public virtual object Clone() {
            return SddHelper.Clone(this);
        }
        
        public virtual void BeginEdit() {
            if ((this._clone == null)) {
                this._clone = ((HistorieUnternehmenZusaetzlicheBezeichnungenName2zeilig2)(this.Clone()));
            }
        }
        
        public virtual void EndEdit() {
            this._clone = null;
        }
        
        public virtual void CancelEdit() {
            SddHelper.Copy(this._clone, this);
            this._clone = null;
            this.ManageObjectState(AktionArt.Aendern, true);
        }
        
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
        
        public virtual void Delete() {
            var ds = this.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieUnternehmenZusaetzlicheBezeichnungenName2zeilig2");
            if ((ds != null)) {
                ds.Remove(this);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieUnternehmenZusaetzlicheBezeichnung" +
        "enName3zeilig1")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.HistorieUnternehmenZusaetzlicheBezeichnungenName3z" +
        "eilig1")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    [System.ComponentModel.DesignerCategory("code")]
    public class HistorieUnternehmenZusaetzlicheBezeichnungenName3zeilig1 : object, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, System.ComponentModel.IEditableObject, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> GueltigVon {
            get {
                return this.gueltigVonField;
            }
            set {
                if ((this.GueltigVon != value)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.gueltigVonField = value;
                    this.NotifyPropertyChanged("GueltigVon");
                }
            }
        }
        
        private System.Nullable<System.DateTime> gueltigVonField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> GueltigBis {
            get {
                return this.gueltigBisField;
            }
            set {
                if ((this.GueltigBis != value)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.gueltigBisField = value;
                    this.NotifyPropertyChanged("GueltigBis");
                }
            }
        }
        
        private System.Nullable<System.DateTime> gueltigBisField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Wert {
            get {
                return this.wertField;
            }
            set {
                if ((value != this.Wert)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.wertField = value;
                    this.NotifyPropertyChanged("Wert");
                }
            }
        }
        
        private string wertField;
        
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        private HistorieUnternehmenZusaetzlicheBezeichnungenName3zeilig1 _clone;
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        
        public virtual object Clone() {
            return SddHelper.Clone(this);
        }
        
        public virtual void BeginEdit() {
            if ((this._clone == null)) {
                this._clone = ((HistorieUnternehmenZusaetzlicheBezeichnungenName3zeilig1)(this.Clone()));
            }
        }
        
        public virtual void EndEdit() {
            this._clone = null;
        }
        
        public virtual void CancelEdit() {
            SddHelper.Copy(this._clone, this);
            this._clone = null;
            this.ManageObjectState(AktionArt.Aendern, true);
        }
        
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
        
        public virtual void Delete() {
            var ds = this.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieUnternehmenZusaetzlicheBezeichnungenName3zeilig1");
            if ((ds != null)) {
                ds.Remove(this);
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieUnternehmenZusaetzlicheBezeichnung" +
        "enName3zeilig2")]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.HistorieUnternehmenZusaetzlicheBezeichnungenName3z" +
        "eilig2")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    [System.ComponentModel.DesignerCategory("code")]
    public class HistorieUnternehmenZusaetzlicheBezeichnungenName3zeilig2 : object, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, System.ComponentModel.IEditableObject, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> GueltigVon {
            get {
                return this.gueltigVonField;
            }
            set {
                if ((this.GueltigVon != value)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.gueltigVonField = value;
                    this.NotifyPropertyChanged("GueltigVon");
                }
            }
        }
        
        private System.Nullable<System.DateTime> gueltigVonField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> GueltigBis {
            get {
                return this.gueltigBisField;
            }
            set {
                if ((this.GueltigBis != value)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.gueltigBisField = value;
                    this.NotifyPropertyChanged("GueltigBis");
                }
            }
        }
        
        private System.Nullable<System.DateTime> gueltigBisField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Wert {
            get {
                return this.wertField;
            }
            set {
                if ((value != this.Wert)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.wertField = value;
                    this.NotifyPropertyChanged("Wert");
                }
            }
        }
        
        private string wertField;
        
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        private HistorieUnternehmenZusaetzlicheBezeichnungenName3zeilig2 _clone;
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        
        public virtual object Clone() {
            return SddHelper.Clone(this);
        }
        
        public virtual void BeginEdit() {
            if ((this._clone == null)) {
                this._clone = ((HistorieUnternehmenZusaetzlicheBezeichnungenName3zeilig2)(this.Clone()));
            }
        }
        
        public virtual void EndEdit() {
            this._clone = null;
        }
        
        public virtual void CancelEdit() {
            SddHelper.Copy(this._clone, this);
            this._clone = null;
            this.ManageObjectState(AktionArt.Aendern, true);
        }
        
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
        
        public virtual void Delete() {
            var ds = this.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieUnternehmenZusaetzlicheBezeichnungenName3zeilig2");
            if ((ds != null)) {
                ds.Remove(this);
            }
        }
    }
}

namespace Torderel.Inst.Contract.V1_0 {
    using System.CodeDom.Compiler;
    using System.ComponentModel;

    #pragma warning disable 1591

    /// <summary>
    ///  Defines the Erstattungssatz information.
    /// </summary>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.Erstattungssatz")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.Erstattungssatz")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class Erstattungssatz : Satz, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, System.ComponentModel.IEditableObject, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {
        
        private decimal erm4ErstattungssatzField;
        
        private bool erm4ErstattungssatzFieldSpecified;
        
        private decimal erm3ErstattungssatzField;
        
        private bool erm3ErstattungssatzFieldSpecified;
        
        private decimal erm2ErstattungssatzField;
        
        private bool erm2ErstattungssatzFieldSpecified;
        
        private decimal ermErstattungssatzField;
        
        private bool ermErstattungssatzFieldSpecified;
        
        private decimal norErstattungssatzField;
        
        private bool norErstattungssatzFieldSpecified;
        
        private decimal erhErstattungssatzField;
        
        private bool erhErstattungssatzFieldSpecified;
        
        private decimal erh2ErstattungssatzField;
        
        private bool erh2ErstattungssatzFieldSpecified;

        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        private Erstattungssatz _clone;

        private AktionTyp _action;
        
        /// <summary>
        /// Erm4 Erstattungssatz.
        /// </summary>
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression = "PROZ3_2", DeId = "778", Description = "Datenelement 778")]
        [Torderel.Framework.Dataelements.DataelementAttribute(778, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public decimal Erm4Erstattungssatz {
            get {
                return this.erm4ErstattungssatzField;
            }
            set {
                if ((value != this.Erm4Erstattungssatz)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.erm4ErstattungssatzField = value;
                    NotifyPropertyChanged("Erm4Erstattungssatz");
                }
                this.Erm4ErstattungssatzSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Erm4ErstattungssatzSpecified {
            get {
                return this.erm4ErstattungssatzFieldSpecified;
            }
            set {
                this.erm4ErstattungssatzFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Erm3 Erstattungssatz.
        /// </summary>
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression = "PROZ3_2", DeId = "778", Description = "Datenelement 778")]
        [Torderel.Framework.Dataelements.DataelementAttribute(778, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public decimal Erm3Erstattungssatz {
            get {
                return this.erm3ErstattungssatzField;
            }
            set {
                if ((value != this.Erm3Erstattungssatz)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.erm3ErstattungssatzField = value;
                    NotifyPropertyChanged("Erm3Erstattungssatz");
                }
                this.Erm3ErstattungssatzSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Erm3ErstattungssatzSpecified {
            get {
                return this.erm3ErstattungssatzFieldSpecified;
            }
            set {
                this.erm3ErstattungssatzFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Erm2 Erstattungssatz.
        /// </summary>
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression = "PROZ3_2", DeId = "778", Description = "Datenelement 778")]
        [Torderel.Framework.Dataelements.DataelementAttribute(778, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public decimal Erm2Erstattungssatz {
            get {
                return this.erm2ErstattungssatzField;
            }
            set {
                if ((value != this.Erm2Erstattungssatz)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.erm2ErstattungssatzField = value;
                    NotifyPropertyChanged("Erm2Erstattungssatz");
                }
                this.Erm2ErstattungssatzSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Erm2ErstattungssatzSpecified {
            get {
                return this.erm2ErstattungssatzFieldSpecified;
            }
            set {
                this.erm2ErstattungssatzFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Erm. Erstattungssatz.
        /// </summary>
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression = "PROZ3_2", DeId = "778", Description = "Datenelement 778")]
        [Torderel.Framework.Dataelements.DataelementAttribute(778, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public decimal ErmErstattungssatz {
            get {
                return this.ermErstattungssatzField;
            }
            set {
                if ((value != this.ErmErstattungssatz)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.ermErstattungssatzField = value;
                    NotifyPropertyChanged("ErmErstattungssatz");
                }
                this.ErmErstattungssatzSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ErmErstattungssatzSpecified {
            get {
                return this.ermErstattungssatzFieldSpecified;
            }
            set {
                this.ermErstattungssatzFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Nor Erstattungssatz.
        /// </summary>
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression = "PROZ3_2", DeId = "778", Description = "Datenelement 778")]
        [Torderel.Framework.Dataelements.DataelementAttribute(778, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public decimal NorErstattungssatz {
            get {
                return this.norErstattungssatzField;
            }
            set {
                if ((value != this.NorErstattungssatz)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.norErstattungssatzField = value;
                    NotifyPropertyChanged("NorErstattungssatz");
                }
                this.NorErstattungssatzSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NorErstattungssatzSpecified {
            get {
                return this.norErstattungssatzFieldSpecified;
            }
            set {
                this.norErstattungssatzFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Erh Erstattungssatz.
        /// </summary>
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression = "PROZ3_2", DeId = "778", Description = "Datenelement 778")]
        [Torderel.Framework.Dataelements.DataelementAttribute(778, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public decimal ErhErstattungssatz {
            get {
                return this.erhErstattungssatzField;
            }
            set {
                if ((value != this.ErhErstattungssatz)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.erhErstattungssatzField = value;
                    NotifyPropertyChanged("ErhErstattungssatz");
                }
                this.ErhErstattungssatzSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ErhErstattungssatzSpecified {
            get {
                return this.erhErstattungssatzFieldSpecified;
            }
            set {
                this.erhErstattungssatzFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Erh2 Erstattungssatz.
        /// </summary>
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression = "PROZ3_2", DeId = "778", Description = "Datenelement 778")]
        [Torderel.Framework.Dataelements.DataelementAttribute(778, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public decimal Erh2Erstattungssatz {
            get {
                return this.erh2ErstattungssatzField;
            }
            set {
                if ((value != this.Erh2Erstattungssatz)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.erh2ErstattungssatzField = value;
                    NotifyPropertyChanged("Erh2Erstattungssatz");
                }
                this.Erh2ErstattungssatzSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Erh2ErstattungssatzSpecified {
            get {
                return this.erh2ErstattungssatzFieldSpecified;
            }
            set {
                this.erh2ErstattungssatzFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the parent object.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public override Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return base.Parent;
            }
            set {
                base.Parent = value;
            }
        }

        /// <summary>
        /// Notfies changes to datastructure.
        /// </summary>
        /// <param name="info">The property (objectbound) changed.</param>
        public override void NotifyPropertyChanged(string info) {
            base.NotifyPropertyChanged(info);
        }
        
        /// <summary>
        /// Returns the list of collections based on the key.
        /// </summary>
        /// <param name="key">The collection key.</param>
        /// <returns>The list of collections.</returns>
        public override System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        /// <summary>
        /// Adds the collection to the subsequent list.
        /// </summary>
        /// <param name="key">The collection key.</param>
        /// <param name="collection">The list of collections.</param>
        public override void AddCollection(string key, System.Collections.IList collection) {
            if (!this.collectionDictionary.ContainsKey(key)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        /// <summary>
        /// Clones the current instance.
        /// </summary>
        /// <returns>A cloned object of current instance.</returns>
        public override object Clone() {
            if (_clone == null) {
               return SddHelper.Clone(this);
            }
            return this._clone;
        }
        
        /// <summary>
        /// Begins the edit.
        /// </summary>
        public override void BeginEdit() {
            if (_clone == null) {
                _clone = (Erstattungssatz)Clone();
                _action = SddHelper.GetAction(this);
                if (_action != null) {
                    _action = (AktionTyp)_action.Clone();
                }
            }
        }
        
        /// <summary>
        /// Ends the edit.
        /// </summary>
        public override void EndEdit() {
            _clone = null;
            this._action = null;
        }
        
        /// <summary>
        /// Cancels the changes to the object. All changes are restored to the last Canceling checkpoint..
        /// </summary>
        public override void CancelEdit() {
            if (_clone == null) {
                return;
            }
            SddHelper.Copy(_clone, this);
            _clone = null;
            ManageObjectState(AktionArt.Aendern, true);
            if (this._action != null) {
                if (_action.Typ == AktionArt.Aendern) {
                    ((AktionTypCollection)GetCollection(typeof(AktionTyp).ToString())).Add(this._action);
                }
                this._action = null;
            }
        }
        
        /// <summary>
        /// Manages the object state.
        /// </summary>
        /// <param name="typ">The action to be performed.</param>
        /// <param name="undo">The object state.</param>
        public override void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
        
        /// <summary>
        /// Deletes the current instance.
        /// </summary>
        public override void Delete() {
            System.Collections.IList parentList = this.GetCollection("Torderel.Inst.Contract.V1_0.Erstattungssatz");
            if ((parentList != null)) {
                parentList.Remove(this);
            }
        }
    }

    /// <summary>
    ///  Defines the UmeSatz information.
    /// </summary>
    [System.Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.UmeSatz")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.UmeSatz")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class UmeSatz : Satz, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, System.ComponentModel.IEditableObject, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject {
        
        private decimal erstattungssatzField;
        
        private bool erstattungssatzFieldSpecified;
        
        private byte bbgU1U2MutterField;
        
        private bool bbgU1U2MutterFieldSpecified;
        
        private decimal umlageBeitragSatzField;
        
        private bool umlageBeitragSatzFieldSpecified;
        
        private byte bbgU2BeschVerbotField;
        
        private bool bbgU2BeschVerbotFieldSpecified;
        
        private byte kennz_Tat_PauschField;
        
        private bool kennz_Tat_PauschFieldSpecified;
        
        private decimal erst_Tat_PauschField;
        
        private bool erst_Tat_PauschFieldSpecified;
        
        private UmeSatz _clone;
        
        private AktionTyp _action;
        
        /// <summary>
        /// Erstattungssatz.
        /// </summary>
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression = "PROZ3_2", DeId = "778", Description = "Datenelement 778")]
        [Torderel.Framework.Dataelements.DataelementAttribute(778, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public decimal Erstattungssatz {
            get {
                return this.erstattungssatzField;
            }
            set {
                if ((value != this.Erstattungssatz)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.erstattungssatzField = value;
                    NotifyPropertyChanged("Erstattungssatz");
                }
                this.ErstattungssatzSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ErstattungssatzSpecified {
            get {
                return this.erstattungssatzFieldSpecified;
            }
            set {
                this.erstattungssatzFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// BBGU1U2 Mutterschutz.
        /// </summary>
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression = "KENNZEICHEN_BOO", DeId = "2690", Description = "Datenelement 2690")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2690, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte BbgU1U2Mutter {
            get {
                return this.bbgU1U2MutterField;
            }
            set {
                if ((value != this.BbgU1U2Mutter)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bbgU1U2MutterField = value;
                    NotifyPropertyChanged("BbgU1U2Mutter");
                }
                this.BbgU1U2MutterSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BbgU1U2MutterSpecified {
            get {
                return this.bbgU1U2MutterFieldSpecified;
            }
            set {
                this.bbgU1U2MutterFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Umlage- Beitragssatz.
        /// </summary>
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression = "PROZ2_2", DeId = "907", Description = "Datenelement 907")]
        [Torderel.Framework.Dataelements.DataelementAttribute(907, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public decimal UmlageBeitragSatz {
            get {
                return this.umlageBeitragSatzField;
            }
            set {
                if ((value != this.UmlageBeitragSatz)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.umlageBeitragSatzField = value;
                    NotifyPropertyChanged("UmlageBeitragSatz");
                }
                this.UmlageBeitragSatzSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UmlageBeitragSatzSpecified {
            get {
                return this.umlageBeitragSatzFieldSpecified;
            }
            set {
                this.umlageBeitragSatzFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// BBGU2 Beschäftigungsverbot.
        /// </summary>
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression = "KENNZEICHEN_BOO", DeId = "2690", Description = "Datenelement 2690")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2690, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte BbgU2BeschVerbot {
            get {
                return this.bbgU2BeschVerbotField;
            }
            set {
                if ((value != this.BbgU2BeschVerbot)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bbgU2BeschVerbotField = value;
                    NotifyPropertyChanged("BbgU2BeschVerbot");
                }
                this.BbgU2BeschVerbotSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BbgU2BeschVerbotSpecified {
            get {
                return this.bbgU2BeschVerbotFieldSpecified;
            }
            set {
                this.bbgU2BeschVerbotFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Kennz. Tat. Pausch.
        /// </summary>
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression = "ERSTATTUNG_TP", DeId = "2727", Description = "Datenelement 2727")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2727, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte Kennz_Tat_Pausch {
            get {
                return this.kennz_Tat_PauschField;
            }
            set {
                if ((value != this.Kennz_Tat_Pausch)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.kennz_Tat_PauschField = value;
                    NotifyPropertyChanged("Kennz_Tat_Pausch");
                }
                this.Kennz_Tat_PauschSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Kennz_Tat_PauschSpecified {
            get {
                return this.kennz_Tat_PauschFieldSpecified;
            }
            set {
                this.kennz_Tat_PauschFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Erst. Tat. Pausch.
        /// </summary>
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Default, ShortHandExpression = "PROZENTSATZ_IN_", DeId = "2722", Description = "Datenelement 2722")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2722, "Torderel.Inst.Contract.V1_0")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public decimal Erst_Tat_Pausch {
            get {
                return this.erst_Tat_PauschField;
            }
            set {
                if ((value != this.Erst_Tat_Pausch)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.erst_Tat_PauschField = value;
                    NotifyPropertyChanged("Erst_Tat_Pausch");
                }
                this.Erst_Tat_PauschSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Erst_Tat_PauschSpecified {
            get {
                return this.erst_Tat_PauschFieldSpecified;
            }
            set {
                this.erst_Tat_PauschFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the parent object.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public override Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return base.Parent;
            }
            set {
                base.Parent = value;
            }
        }

        /// <summary>
        /// Notfies changes to datastructure.
        /// </summary>
        /// <param name="info">The property (objectbound) changed.</param>
        public override void NotifyPropertyChanged(string info) {
            base.NotifyPropertyChanged(info);
        }
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        /// <summary>
        /// Returns the list of collections based on the key.
        /// </summary>
        /// <param name="key">The collection key.</param>
        /// <returns>The list of collections.</returns>
        public override System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        /// <summary>
        /// Adds the collection to the subsequent list.
        /// </summary>
        /// <param name="key">The collection key.</param>
        /// <param name="collection">The list of collections.</param>
        public override void AddCollection(string key, System.Collections.IList collection) {
            if (!this.collectionDictionary.ContainsKey(key)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        /// <summary>
        /// Clones the current instance.
        /// </summary>
        /// <returns>A cloned object of current instance.</returns>
        public override object Clone() {
            if (_clone == null) {
               return SddHelper.Clone(this);
            }
            return this._clone;
        }
        
        /// <summary>
        /// Begins the edit.
        /// </summary>
        public override void BeginEdit() {
            if (_clone == null) {
                _clone = (UmeSatz)Clone();
                _action = SddHelper.GetAction(this);
                if (_action != null) {
                    _action = (AktionTyp)_action.Clone();
                }
            }
        }
        
        /// <summary>
        /// Ends the edit.
        /// </summary>
        public override void EndEdit() {
            _clone = null;
            this._action = null;
        }
        
        /// <summary>
        /// Cancels the changes to the object. All changes are restored to the last Canceling checkpoint..
        /// </summary>
        public override void CancelEdit() {
            if (_clone == null) {
                return;
            }
            SddHelper.Copy(_clone, this);
            _clone = null;
            ManageObjectState(AktionArt.Aendern, true);
            if (this._action != null) {
                if (_action.Typ == AktionArt.Aendern) {
                    ((AktionTypCollection)GetCollection(typeof(AktionTyp).ToString())).Add(this._action);
                }
                this._action = null;
            }
        }
        
        /// <summary>
        /// Manages the object state.
        /// </summary>
        /// <param name="typ">The action to be performed.</param>
        /// <param name="undo">The object state.</param>
        public override void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
        
        /// <summary>
        /// Deletes the current instance.
        /// </summary>
        public override void Delete() {
            System.Collections.IList parentList = this.GetCollection("Torderel.Inst.Contract.V1_0.UmeSatz");
            if ((parentList != null)) {
                parentList.Remove(this);
            }
        }
    }
}

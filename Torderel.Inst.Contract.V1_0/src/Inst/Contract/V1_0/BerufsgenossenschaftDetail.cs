namespace Torderel.Inst.Contract.V1_0 {
    using System;
    using System.Collections;
    using System.Xml.Serialization;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows;
    using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
    using Torderel.Framework.Validation;
    using Torderel.Framework;
    using Torderel.Sdd.Data;
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    using Torderel.Framework.Dataelements;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.vendor.example/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.BerufsgenossenschaftDetail")]
    [TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
    [ValidationKey("Torderel.Inst.Contract.BerufsgenossenschaftDetail")]
    [XmlSerializerAssembly]
    public class BerufsgenossenschaftDetail : INotifyPropertyChanged, IDataObject, ICloneable, IEditableObject, IDeleteableObject {
        
        private ushort berufsgenossenschaftSchluesselField;
        
        private bool berufsgenossenschaftSchluesselFieldSpecified;
        
        private string dueTeilnahmeAbField;
        
        private byte niederlassungField;
        
        private bool niederlassungFieldSpecified;
        
        private byte kennzeichenDueField;
        
        private bool kennzeichenDueFieldSpecified;
        
        private string bundeslandField;
        
        private byte typField;
        
        private bool typFieldSpecified;
        
        private string gueltigBisField;
        
        private string nachfolgeBerufsgenossenschaftField;
        
        private sbyte mitgliedsnummerMinLaengeField;
        
        private bool mitgliedsnummerMinLaengeFieldSpecified;
        
        private sbyte mitgliedsnummerMaxLaengeField;
        
        private bool mitgliedsnummerMaxLaengeFieldSpecified;
        
        private string mitgliedsnummerZeichenvorratField;
        
        private string mitgliedsnummerFormatField;
        
        private string mitgliedsnummerPruefzifferField;
        
        private byte fremdBgZulaessigField;
        
        private bool fremdBgZulaessigFieldSpecified;
        
        private HoechstverdienstSatzCollection hoechstverdienstSaetzeField;
        
        private MindestverdienstSatzCollection mindestverdienstSaetzeField;
        
        private StrukturschluesselSatzCollection strukturschluesselSaetzeField;
        
        private BetriebsnummerDueCollection betriebsnummernDueField;
        
        private PruefungenAnlage19SatzCollection pruefungenAnlage19SaetzeField;
        
        private FremdBgZulaessigSatzCollection fremdBgZulaessigSaetzeField;
        
        private BerufsgenossenschaftDetailNiederlassungCollection niederlassungenField;

        private IDataObject _parent;

        private BerufsgenossenschaftDetail _clone;

        private AktionTyp _action;
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal, ShortHandExpression="LFDNUM", DeId="446", Description="Datenelement 446")]
        [Torderel.Framework.Dataelements.DataelementAttribute(446, "Torderel.Inst.Contract.V1_0")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public ushort BerufsgenossenschaftSchluessel {
            get {
                return this.berufsgenossenschaftSchluesselField;
            }
            set {
                if ((value != this.BerufsgenossenschaftSchluessel)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.berufsgenossenschaftSchluesselField = value;
                    NotifyPropertyChanged("BerufsgenossenschaftSchluessel");
                }
                this.BerufsgenossenschaftSchluesselSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BerufsgenossenschaftSchluesselSpecified {
            get {
                return this.berufsgenossenschaftSchluesselFieldSpecified;
            }
            set {
                this.berufsgenossenschaftSchluesselFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYearMonth")]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal, ShortHandExpression="MONJAHR", DeId="398", Description="Datenelement 398")]
        [Torderel.Framework.Dataelements.DataelementAttribute(398, "Torderel.Inst.Contract.V1_0")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public string DueTeilnahmeAb {
            get {
                return this.dueTeilnahmeAbField;
            }
            set {
                if ((value != this.DueTeilnahmeAb)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.dueTeilnahmeAbField = value;
                    NotifyPropertyChanged("DueTeilnahmeAb");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal, ShortHandExpression="KZVORH", DeId="440", Description="Datenelement 440")]
        [Torderel.Framework.Dataelements.DataelementAttribute(440, "Torderel.Inst.Contract.V1_0")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public byte Niederlassung {
            get {
                return this.niederlassungField;
            }
            set {
                if ((value != this.Niederlassung)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.niederlassungField = value;
                    NotifyPropertyChanged("Niederlassung");
                }
                this.NiederlassungSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NiederlassungSpecified {
            get {
                return this.niederlassungFieldSpecified;
            }
            set {
                this.niederlassungFieldSpecified = value;
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal, ShortHandExpression="KZVORH", DeId="440", Description="Datenelement 440")]
        [Torderel.Framework.Dataelements.DataelementAttribute(440, "Torderel.Inst.Contract.V1_0")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public byte KennzeichenDue {
            get {
                return this.kennzeichenDueField;
            }
            set {
                if ((value != this.KennzeichenDue)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.kennzeichenDueField = value;
                    NotifyPropertyChanged("KennzeichenDue");
                }
                this.KennzeichenDueSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KennzeichenDueSpecified {
            get {
                return this.kennzeichenDueFieldSpecified;
            }
            set {
                this.kennzeichenDueFieldSpecified = value;
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal, ShortHandExpression="BUNDESLAND_INTE", DeId="2645", Description="Datenelement 2645")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2645, "Torderel.Inst.Contract.V1_0")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public string Bundesland {
            get {
                return this.bundeslandField;
            }
            set {
                if ((value != this.Bundesland)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bundeslandField = value;
                    NotifyPropertyChanged("Bundesland");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal, ShortHandExpression="TYP_BGS", DeId="2728", Description="Datenelement 2728")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2728, "Torderel.Inst.Contract.V1_0")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public byte Typ {
            get {
                return this.typField;
            }
            set {
                if ((value != this.Typ)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.typField = value;
                    NotifyPropertyChanged("Typ");
                }
                this.TypSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypSpecified {
            get {
                return this.typFieldSpecified;
            }
            set {
                this.typFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYearMonth")]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal, ShortHandExpression="MONJAHR", DeId="398", Description="Datenelement 398")]
        [Torderel.Framework.Dataelements.DataelementAttribute(398, "Torderel.Inst.Contract.V1_0")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public string GueltigBis {
            get {
                return this.gueltigBisField;
            }
            set {
                if ((value != this.GueltigBis)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.gueltigBisField = value;
                    NotifyPropertyChanged("GueltigBis");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal, ShortHandExpression="BTRNR_DUE", DeId="2680", Description="Datenelement 2680")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2680, "Torderel.Inst.Contract.V1_0")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public string NachfolgeBerufsgenossenschaft {
            get {
                return this.nachfolgeBerufsgenossenschaftField;
            }
            set {
                if ((value != this.NachfolgeBerufsgenossenschaft)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.nachfolgeBerufsgenossenschaftField = value;
                    NotifyPropertyChanged("NachfolgeBerufsgenossenschaft");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal, ShortHandExpression="ANZ2_POS", DeId="1788", Description="Datenelement 1788")]
        [Torderel.Framework.Dataelements.DataelementAttribute(1788, "Torderel.Inst.Contract.V1_0")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public sbyte MitgliedsnummerMinLaenge {
            get {
                return this.mitgliedsnummerMinLaengeField;
            }
            set {
                if ((value != this.MitgliedsnummerMinLaenge)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.mitgliedsnummerMinLaengeField = value;
                    NotifyPropertyChanged("MitgliedsnummerMinLaenge");
                }
                this.MitgliedsnummerMinLaengeSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MitgliedsnummerMinLaengeSpecified {
            get {
                return this.mitgliedsnummerMinLaengeFieldSpecified;
            }
            set {
                this.mitgliedsnummerMinLaengeFieldSpecified = value;
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal, ShortHandExpression="ANZ2_AB1", DeId="2724", Description="Datenelement 2724")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2724, "Torderel.Inst.Contract.V1_0")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public sbyte MitgliedsnummerMaxLaenge {
            get {
                return this.mitgliedsnummerMaxLaengeField;
            }
            set {
                if ((value != this.MitgliedsnummerMaxLaenge)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.mitgliedsnummerMaxLaengeField = value;
                    NotifyPropertyChanged("MitgliedsnummerMaxLaenge");
                }
                this.MitgliedsnummerMaxLaengeSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MitgliedsnummerMaxLaengeSpecified {
            get {
                return this.mitgliedsnummerMaxLaengeFieldSpecified;
            }
            set {
                this.mitgliedsnummerMaxLaengeFieldSpecified = value;
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal, ShortHandExpression="ZEICHENMITNR", DeId="2725", Description="Datenelement 2725")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2725, "Torderel.Inst.Contract.V1_0")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public string MitgliedsnummerZeichenvorrat {
            get {
                return this.mitgliedsnummerZeichenvorratField;
            }
            set {
                if ((value != this.MitgliedsnummerZeichenvorrat)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.mitgliedsnummerZeichenvorratField = value;
                    NotifyPropertyChanged("MitgliedsnummerZeichenvorrat");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal, ShortHandExpression="FORMATMITNR", DeId="2729", Description="Datenelement 2729")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2729, "Torderel.Inst.Contract.V1_0")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public string MitgliedsnummerFormat {
            get {
                return this.mitgliedsnummerFormatField;
            }
            set {
                if ((value != this.MitgliedsnummerFormat)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.mitgliedsnummerFormatField = value;
                    NotifyPropertyChanged("MitgliedsnummerFormat");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal, ShortHandExpression="PRUEFZMITNR", DeId="2730", Description="Datenelement 2730")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2730, "Torderel.Inst.Contract.V1_0")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public string MitgliedsnummerPruefziffer {
            get {
                return this.mitgliedsnummerPruefzifferField;
            }
            set {
                if ((value != this.MitgliedsnummerPruefziffer)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.mitgliedsnummerPruefzifferField = value;
                    NotifyPropertyChanged("MitgliedsnummerPruefziffer");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal, ShortHandExpression="KENNZEICHEN_BOO", DeId="2690", Description="Datenelement 2690")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2690, "Torderel.Inst.Contract.V1_0")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public byte FremdBgZulaessig {
            get {
                return this.fremdBgZulaessigField;
            }
            set {
                if ((value != this.FremdBgZulaessig)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.fremdBgZulaessigField = value;
                    NotifyPropertyChanged("FremdBgZulaessig");
                }
                this.FremdBgZulaessigSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FremdBgZulaessigSpecified {
            get {
                return this.fremdBgZulaessigFieldSpecified;
            }
            set {
                this.fremdBgZulaessigFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("HoechstverdienstSatz", IsNullable=false)]
        public HoechstverdienstSatzCollection HoechstverdienstSaetze {
            get {
                return this.hoechstverdienstSaetzeField;
            }
            set {
                this.hoechstverdienstSaetzeField = value;

                if (value != null)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("MindestverdienstSatz", IsNullable=false)]
        public MindestverdienstSatzCollection MindestverdienstSaetze {
            get {
                return this.mindestverdienstSaetzeField;
            }
            set {
                this.mindestverdienstSaetzeField = value;

                if (value != null)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("StrukturschluesselSatz", IsNullable=false)]
        public StrukturschluesselSatzCollection StrukturschluesselSaetze {
            get {
                return this.strukturschluesselSaetzeField;
            }
            set {
                this.strukturschluesselSaetzeField = value;

                if (value != null)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("BetriebsnummerDue", IsNullable=false)]
        public BetriebsnummerDueCollection BetriebsnummernDue {
            get {
                return this.betriebsnummernDueField;
            }
            set {
                this.betriebsnummernDueField = value;

                if (value != null)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("PruefungenAnlage19Satz", IsNullable=false)]
        public PruefungenAnlage19SatzCollection PruefungenAnlage19Saetze {
            get {
                return this.pruefungenAnlage19SaetzeField;
            }
            set {
                this.pruefungenAnlage19SaetzeField = value;

                if (value != null)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("FremdBgZulaessigSatz", IsNullable=false)]
        public FremdBgZulaessigSatzCollection FremdBgZulaessigSaetze {
            get {
                return this.fremdBgZulaessigSaetzeField;
            }
            set {
                this.fremdBgZulaessigSaetzeField = value;

                if (value != null)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Niederlassung", IsNullable=false)]
        public BerufsgenossenschaftDetailNiederlassungCollection Niederlassungen {
            get {
                return this.niederlassungenField;
            }
            set {
                this.niederlassungenField = value;

                if (value != null)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }

        /// <summary>
        /// Managed properties
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }

        /// <summary>
        /// Is called by the 'set' statement of each property. Raises the PropertyChanged event.
        /// </summary>
        /// <param name="info">To be used to identify the property that changed.</param>
        public event PropertyChangedEventHandler PropertyChanged;  
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        public virtual IList GetCollection(string key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }
        public virtual void AddCollection(string key, IList collection) {
            if (!collectionDictionary.ContainsKey(key))
                collectionDictionary.Add(key, collection);
        }

        #region Public Iterface Implementation: ICloneable
        /// <summary>
        /// Implements the ICloneable interface.
        /// </summary>
        public virtual object Clone() {
            if (_clone == null)
                return SddHelper.Clone(this);
            else
                return _clone;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="BerufsgenossenschaftDetail"/>. If BeginEdit is called more than once without an EndEdit
        /// or CancelEdit only the first call will initialize a new instance.
        /// </summary>
        public virtual void BeginEdit() {
            if (_clone == null) {
                _clone = (BerufsgenossenschaftDetail)Clone();
                _action = SddHelper.GetAction(this);
    
                if (_action != null)
                    _action = (AktionTyp)_action.Clone();
            }
        }
        
        /// <summary>
        /// Sets backup of current state <see cref="BerufsgenossenschaftDetail"/> to null.
        /// </summary>
        public virtual void EndEdit() {
            this._clone = null;
            this._action = null;
        }
        
        /// <summary>
        /// Resets all changes since called <see cref="BeginEdit"/>.
        /// </summary>
        public virtual void CancelEdit() {
            if (_clone == null) {
                return;
            }
            SddHelper.Copy(_clone, this);
            this._clone = null;
    
            ManageObjectState(AktionArt.Aendern, true);
    
            if (_action != null) {
                if (_action.Typ == AktionArt.Aendern)
                    ((AktionTypCollection)GetCollection(typeof(AktionTyp).ToString())).Add(_action);
    
                _action = null;
            }
        }
        #endregion
        #region Public Iterface Implementation: IDataObject
        public virtual void ManageObjectState(AktionArt typ, bool undo)
        {
            SddHelper.SetAction(typ, undo, this);
        }
        #endregion
        #region Public Iterface Implementation: IDeleteableObject
        public virtual void Delete()
        {
            IList col = GetCollection("Torderel.Inst.Contract.V1_0.BerufsgenossenschaftDetail");
            if (col != null) col.Remove(this);
        }
        #endregion

        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();

        public BerufsgenossenschaftDetail() {
        }
    }
}

namespace Torderel.Inst.Contract.V1_0 {
    using System;
    using System.Xml.Serialization;
    using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
    using Torderel.Framework.Validation;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Collections;
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    using Torderel.Framework.Dataelements;
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.KrkDetail")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(SddHyperTypeDescriptionProvider))]
    [ValidationKeyAttribute("Torderel.Inst.Contract.KrkDetail")]
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [DesignerCategoryAttribute("code")]
    [XmlSerializerAssemblyAttribute()]
    public class KrkDetail : INotifyPropertyChanged, IDataObject, System.ICloneable, System.ComponentModel.IEditableObject, IDeleteableObject {
        
        private string duebTeilnahmeAbField;
        
        private byte pruefkennzeichenDuebField;
        
        private bool pruefkennzeichenDuebFieldSpecified;
        
        private byte kennzeichenGeschaeftsstelleField;
        
        private bool kennzeichenGeschaeftsstelleFieldSpecified;
        
        private byte kennzeichenPilotanwenderDuebField;
        
        private bool kennzeichenPilotanwenderDuebFieldSpecified;
        
        private string gueltigBisField;
        
        private System.DateTime landesverbandAnschlussSeitField;
        
        private bool landesverbandAnschlussSeitFieldSpecified;
        
        private uint nachfolgeinstitutionField;
        
        private bool nachfolgeinstitutionFieldSpecified;
        
        private KrkDetailLandesverband landesverbandField;
        
        private BeitragKennungCollection beitragskennungenField;
        
        private UmlageKennungCollection umlagekennungenField;
        
        private ErstattungKennungCollection erstattungskennungenField;
        
        private UmeArtCollection umeArtenField;
        
        private UmeSatzInternCollection umeSaetzeInternField;
        
        private KrkDetailFilialeCollection filialenField;

        private IDataObject _parent;

        private KrkDetail _clone;

        private AktionTyp _action;

        [SddFieldInfoAttribute(DeId = "398", ShortHandExpression = "MONJAHR", Style = SddFieldStyleEnum.PlainString, Description = "Datenelement 398")]
        [DataelementAttribute(398, "Torderel.Inst.Contract.V1_0")]
        [XmlElement(DataType = "gYearMonth")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string DuebTeilnahmeAb {
            get {
                return this.duebTeilnahmeAbField;
            }
            set {
                if ((value != this.DuebTeilnahmeAb)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.duebTeilnahmeAbField = value;
                    NotifyPropertyChanged("DuebTeilnahmeAb");
                }
            }
        }
        
        [SddFieldInfoAttribute(DeId = "466", ShortHandExpression = "NUMKURZ", Style = SddFieldStyleEnum.PlainString, Description = "Datenelement 466")]
        [DataelementAttribute(466, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public byte PruefkennzeichenDueb {
            get {
                return this.pruefkennzeichenDuebField;
            }
            set {
                if ((value != this.PruefkennzeichenDueb)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.pruefkennzeichenDuebField = value;
                    NotifyPropertyChanged("PruefkennzeichenDueb");
                }
                this.PruefkennzeichenDuebSpecified = true;
            }
        }
        
        [XmlIgnore()]
        public bool PruefkennzeichenDuebSpecified {
            get {
                return this.pruefkennzeichenDuebFieldSpecified;
            }
            set {
                this.pruefkennzeichenDuebFieldSpecified = value;
            }
        }
        
        [SddFieldInfoAttribute(DeId = "440", ShortHandExpression = "KZVORH", Style = SddFieldStyleEnum.PlainString, Description = "Datenelement 440")]
        [DataelementAttribute(440, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public byte KennzeichenGeschaeftsstelle {
            get {
                return this.kennzeichenGeschaeftsstelleField;
            }
            set {
                if ((value != this.KennzeichenGeschaeftsstelle)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.kennzeichenGeschaeftsstelleField = value;
                    NotifyPropertyChanged("KennzeichenGeschaeftsstelle");
                }
                this.KennzeichenGeschaeftsstelleSpecified = true;
            }
        }
        
        [XmlIgnore()]
        public bool KennzeichenGeschaeftsstelleSpecified {
            get {
                return this.kennzeichenGeschaeftsstelleFieldSpecified;
            }
            set {
                this.kennzeichenGeschaeftsstelleFieldSpecified = value;
            }
        }
        
        [SddFieldInfoAttribute(DeId = "1438", ShortHandExpression = "TEIDFUEP", Style = SddFieldStyleEnum.PlainString, Description = "Datenelement 1438")]
        [DataelementAttribute(1438, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public byte KennzeichenPilotanwenderDueb {
            get {
                return this.kennzeichenPilotanwenderDuebField;
            }
            set {
                if ((value != this.KennzeichenPilotanwenderDueb)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.kennzeichenPilotanwenderDuebField = value;
                    NotifyPropertyChanged("KennzeichenPilotanwenderDueb");
                }
                this.KennzeichenPilotanwenderDuebSpecified = true;
            }
        }
        
        [XmlIgnore()]
        public bool KennzeichenPilotanwenderDuebSpecified {
            get {
                return this.kennzeichenPilotanwenderDuebFieldSpecified;
            }
            set {
                this.kennzeichenPilotanwenderDuebFieldSpecified = value;
            }
        }
        
        [SddFieldInfoAttribute(DeId = "398", ShortHandExpression = "MONJAHR", Style = SddFieldStyleEnum.PlainString, Description = "Datenelement 398")]
        [DataelementAttribute(398, "Torderel.Inst.Contract.V1_0")]
        [XmlElement(DataType = "gYearMonth")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string GueltigBis {
            get {
                return this.gueltigBisField;
            }
            set {
                if ((value != this.GueltigBis)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.gueltigBisField = value;
                    NotifyPropertyChanged("GueltigBis");
                }
            }
        }
        
        [SddFieldInfoAttribute(DeId = "12", ShortHandExpression = "DAT", Style = SddFieldStyleEnum.PlainString, Description = "Datenelement 12")]
        [DataelementAttribute(12, "Torderel.Inst.Contract.V1_0")]
        [XmlElement(DataType="date")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public System.DateTime LandesverbandAnschlussSeit {
            get {
                return this.landesverbandAnschlussSeitField;
            }
            set {
                if ((value != this.LandesverbandAnschlussSeit)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.landesverbandAnschlussSeitField = value;
                    NotifyPropertyChanged("LandesverbandAnschlussSeit");
                }
                if (value == DateTime.MinValue || value == DateTime.MaxValue)
                    LandesverbandAnschlussSeitSpecified = false;
                else 
                    LandesverbandAnschlussSeitSpecified = true;
            }
        }
        
        [XmlIgnore()]
        public bool LandesverbandAnschlussSeitSpecified {
            get {
                return this.landesverbandAnschlussSeitFieldSpecified;
            }
            set {
                this.landesverbandAnschlussSeitFieldSpecified = value;
            }
        }
        
        [SddFieldInfoAttribute(DeId = "1234", ShortHandExpression = "BTRNR", Style = SddFieldStyleEnum.PlainString, Description = "Datenelement 1234")]
        [DataelementAttribute(1234, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public uint Nachfolgeinstitution {
            get {
                return this.nachfolgeinstitutionField;
            }
            set {
                if ((value != this.Nachfolgeinstitution)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.nachfolgeinstitutionField = value;
                    NotifyPropertyChanged("Nachfolgeinstitution");
                }
                this.NachfolgeinstitutionSpecified = true;
            }
        }
        
        [XmlIgnore()]
        public bool NachfolgeinstitutionSpecified {
            get {
                return this.nachfolgeinstitutionFieldSpecified;
            }
            set {
                this.nachfolgeinstitutionFieldSpecified = value;
            }
        }
        
        public KrkDetailLandesverband Landesverband {
            get {
                return this.landesverbandField;
            }
            set {
                this.landesverbandField = value;
                if ((value != null)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Beitragskennung", IsNullable=false)]
        public BeitragKennungCollection Beitragskennungen {
            get {
                return this.beitragskennungenField;
            }
            set {
                this.beitragskennungenField = value;
                if ((value != null)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Umlagekennung", IsNullable=false)]
        public UmlageKennungCollection Umlagekennungen {
            get {
                return this.umlagekennungenField;
            }
            set {
                this.umlagekennungenField = value;
                if ((value != null)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Erstattungskennung", IsNullable=false)]
        public ErstattungKennungCollection Erstattungskennungen {
            get {
                return this.erstattungskennungenField;
            }
            set {
                this.erstattungskennungenField = value;
                if ((value != null)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("UmeArt", IsNullable=false)]
        public UmeArtCollection UmeArten {
            get {
                return this.umeArtenField;
            }
            set {
                this.umeArtenField = value;
                if ((value != null)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("UmeSatzIntern", IsNullable=false)]
        public UmeSatzInternCollection UmeSaetzeIntern {
            get {
                return this.umeSaetzeInternField;
            }
            set {
                this.umeSaetzeInternField = value;
                if ((value != null)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Filiale", IsNullable=false)]
        public KrkDetailFilialeCollection Filialen {
            get {
                return this.filialenField;
            }
            set {
                this.filialenField = value;
                if ((value != null)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }

        /// <summary>
        /// Übergeordnetes Objekt
        /// </summary>
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public virtual IDataObject Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();

        /// <summary>
        /// PropertyChanged Event
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Benachrichtigung andere Objekte, wenn sich ein Wert geändert hat
        /// </summary>
        /// <param name="info">Der Name der Property, deren Wert sich geändert hat.</param>
        public virtual void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// Gibt die Collection mit dem angegebenen Schlüsselnamen zurück.
        /// </summary>
        /// <param name="key">Name des Objektes, dessen Collection angefordert wird.</param>
        /// <returns>Gibt die Collection mit dem angegebenen Schlüsselnamen zurück.</returns>
        public virtual System.Collections.IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }

        /// <summary>
        /// Fügt eine Collection dem Objekt hinzu.
        /// </summary>
        /// <param name="key">Name des Objektes, welchen der Collection zugewiesen werden soll.</param>
        /// <param name="collection">Collection, welche hinzugefügt werden soll.</param>
        /// <exception cref="ArgumentNullException">Wenn der Schlüssel <code>null</code> ist.</exception>
        public virtual void AddCollection(string key, System.Collections.IList collection)
        {
            if (!this.collectionDictionary.ContainsKey(key))
            {
                this.collectionDictionary.Add(key, collection);
            }
        }

        /// <summary>
        /// Erstellt eine exakte Kopie dieses DataObjects.
        /// </summary>
        /// <returns>Gibt die exakte Kopie des DateDataObjects zurück.</returns>
        public virtual object Clone()
        {
            if (this._clone == null)
            {
                return SddHelper.Clone(this);
            }
            return this._clone;
        }

        /// <summary>
        /// Bereitet das Objekt auf die Bearbeitung vor. Eine Kopie (die bei <see cref="CancelEdit()"/> verwendet wird) wird intern erstellt.
        /// </summary>
        public virtual void BeginEdit()
        {
            if (this._clone == null)
            {
                this._clone = (KrkDetail)this.Clone();
                this._action = SddHelper.GetAction(this);

                if (this._action != null)
                    this._action = (AktionTyp)this._action.Clone();
            }
        }

        /// <summary>
        /// Endet die Bearbeitung des Objektes, und die Änderungen werden angenommen und gespeichert.
        /// </summary>
        public virtual void EndEdit()
        {
            this._clone = null;
            this._action = null;
        }

        /// <summary>
        /// Beendet die Bearbeitung des Objektes, und die am Objekt vorgenommenen Änderungen werden verworfen. Der Zustand des Objektes bleibt so erhalten wie bei <see cref="BeginEdit()"/>.
        /// </summary>
        public virtual void CancelEdit()
        {
            if (_clone == null)
            {
                return;
            }
            SddHelper.Copy(_clone, this);
            this._clone = null;

            ManageObjectState(AktionArt.Aendern, true);

            // Vorher vorhandene Aktion wurde in BeginEdit gespeichert.
            if(this._action != null)
            {
                if (this._action.Typ == AktionArt.Aendern)
                    ((AktionTypCollection)this.GetCollection(typeof(AktionTyp).ToString())).Add(this._action);

                this._action = null;
            }
        }

        /// <summary>
        /// Setzt die Aktion auf den angegebenen Wert
        /// </summary>
        /// <param name="typ">Die Aktion, die gesetzt wird.</param>
        public virtual void ManageObjectState(AktionArt typ, bool undo)
        {
            Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.SetAction(typ, undo, this);
        }

        /// <summary>
        /// Löscht das Objekt.
        /// </summary>
        public virtual void Delete()
        {
            IList list = this.GetCollection("Torderel.Inst.Contract.V1_0.KrkDetail");
            if (list != null)
                list.Remove(this);
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.KrkDetailLandesverband")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(SddHyperTypeDescriptionProvider))]
    [ValidationKeyAttribute("Torderel.Inst.Contract.KrkDetailLandesverband")]
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [DesignerCategoryAttribute("code")]
    [XmlSerializerAssemblyAttribute()]
    public class KrkDetailLandesverband : INotifyPropertyChanged, IDataObject {
        
        private ulong nummerField;
        
        private bool nummerFieldSpecified;
        
        private string landField;
        
        private string instIDField;
        
        private string kennzeichenLoeschungField;
        
        private bool istGeloeschtField;
        
        private bool istGeloeschtFieldSpecified;

        private IDataObject _parent;

        [SddFieldInfoAttribute(DeId = "1826", ShortHandExpression = "ID10", Style = SddFieldStyleEnum.PlainString, Description = "Datenelement 1826")]
        [DataelementAttribute(1826, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public ulong Nummer {
            get {
                return this.nummerField;
            }
            set {
                if ((value != this.Nummer)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.nummerField = value;
                    NotifyPropertyChanged("Nummer");
                }
                this.NummerSpecified = true;
            }
        }
        
        [XmlIgnore()]
        public bool NummerSpecified {
            get {
                return this.nummerFieldSpecified;
            }
            set {
                this.nummerFieldSpecified = value;
            }
        }
        
        [SddFieldInfoAttribute(DeId = "2119", ShortHandExpression = "NATISO", Style = SddFieldStyleEnum.PlainString, Description = "Datenelement 2119")]
        [DataelementAttribute(2119, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Land {
            get {
                return this.landField;
            }
            set {
                if ((value != this.Land)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.landField = value;
                    NotifyPropertyChanged("Land");
                }
            }
        }
        
        [SddFieldInfoAttribute(DeId = "2082", ShortHandExpression = "INSTNR", Style = SddFieldStyleEnum.PlainString, Description = "Datenelement 2082")]
        [DataelementAttribute(2082, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string InstID {
            get {
                return this.instIDField;
            }
            set {
                if ((value != this.InstID)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.instIDField = value;
                    NotifyPropertyChanged("InstID");
                }
            }
        }
        
        [SddFieldInfoAttribute(DeId = "1433", ShortHandExpression = "LOESCHKZ", Style = SddFieldStyleEnum.PlainString, Description = "Datenelement 1433")]
        [DataelementAttribute(1433, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string KennzeichenLoeschung {
            get {
                return this.kennzeichenLoeschungField;
            }
            set {
                if ((value != this.KennzeichenLoeschung)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.kennzeichenLoeschungField = value;
                    NotifyPropertyChanged("KennzeichenLoeschung");
                }
            }
        }
        
        public bool IstGeloescht {
            get {
                return this.istGeloeschtField;
            }
            set {
                if ((value != this.IstGeloescht)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.istGeloeschtField = value;
                    NotifyPropertyChanged("IstGeloescht");
                }
                this.IstGeloeschtSpecified = true;
            }
        }
        
        [XmlIgnore()]
        public bool IstGeloeschtSpecified {
            get {
                return this.istGeloeschtFieldSpecified;
            }
            set {
                this.istGeloeschtFieldSpecified = value;
            }
        }

        /// <summary>
        /// Übergeordnetes Objekt
        /// </summary>
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public virtual IDataObject Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();

        /// <summary>
        /// PropertyChanged Event
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Benachrichtigung andere Objekte, wenn sich ein Wert geändert hat
        /// </summary>
        /// <param name="info">Der Name der Property, deren Wert sich geändert hat.</param>
        public virtual void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        /// <summary>
        /// Gibt die Collection mit dem angegebenen Schlüsselnamen zurück.
        /// </summary>
        /// <param name="key">Name des Objektes, dessen Collection angefordert wird.</param>
        /// <returns>Gibt die Collection mit dem angegebenen Schlüsselnamen zurück.</returns>
        public virtual System.Collections.IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }

        /// <summary>
        /// Fügt eine Collection dem Objekt hinzu.
        /// </summary>
        /// <param name="key">Name des Objektes, welchen der Collection zugewiesen werden soll.</param>
        /// <param name="collection">Collection, welche hinzugefügt werden soll.</param>
        /// <exception cref="ArgumentNullException">Wenn der Schlüssel <code>null</code> ist.</exception>
        public virtual void AddCollection(string key, System.Collections.IList collection)
        {
            if (!this.collectionDictionary.ContainsKey(key))
            {
                this.collectionDictionary.Add(key, collection);
            }
        }
        /// <summary>
        /// Setzt die Aktion auf den angegebenen Wert
        /// </summary>
        /// <param name="typ">Die Aktion, die gesetzt wird.</param>
        public virtual void ManageObjectState(AktionArt typ, bool undo)
        {
            Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.SetAction(typ, undo, this);
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.KrkDetailFiliale")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(SddHyperTypeDescriptionProvider))]
    [ValidationKeyAttribute("Torderel.Inst.Contract.KrkDetailFiliale")]
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [DesignerCategoryAttribute("code")]
    [XmlSerializerAssemblyAttribute()]
    public class KrkDetailFiliale : INotifyPropertyChanged, IDataObject, System.ICloneable, System.ComponentModel.IEditableObject, IDeleteableObject {
        
        private ulong nummerField;
        
        private bool nummerFieldSpecified;
        
        private string landField;
        
        private string instIDField;
        
        private string kennzeichenLoeschungField;
        
        private bool istGeloeschtField;
        
        private bool istGeloeschtFieldSpecified;

        private IDataObject _parent;

        private KrkDetailFiliale _clone;

        private AktionTyp _action;

        [SddFieldInfoAttribute(DeId = "1826", ShortHandExpression = "ID10", Style = SddFieldStyleEnum.PlainString, Description = "Datenelement 1826")]
        [DataelementAttribute(1826, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public ulong Nummer {
            get {
                return this.nummerField;
            }
            set {
                if ((value != this.Nummer)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.nummerField = value;
                    NotifyPropertyChanged("Nummer");
                }
                this.NummerSpecified = true;
            }
        }
        
        [XmlIgnore()]
        public bool NummerSpecified {
            get {
                return this.nummerFieldSpecified;
            }
            set {
                this.nummerFieldSpecified = value;
            }
        }
        
        [SddFieldInfoAttribute(DeId = "2119", ShortHandExpression = "NATISO", Style = SddFieldStyleEnum.PlainString, Description = "Datenelement 2119")]
        [DataelementAttribute(2119, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Land {
            get {
                return this.landField;
            }
            set {
                if ((value != this.Land)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.landField = value;
                    NotifyPropertyChanged("Land");
                }
            }
        }
        
        [SddFieldInfoAttribute(DeId = "2082", ShortHandExpression = "INSTNR", Style = SddFieldStyleEnum.PlainString, Description = "Datenelement 2082")]
        [DataelementAttribute(2082, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string InstID {
            get {
                return this.instIDField;
            }
            set {
                if ((value != this.InstID)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.instIDField = value;
                    NotifyPropertyChanged("InstID");
                }
            }
        }
        
        [SddFieldInfoAttribute(DeId = "1433", ShortHandExpression = "LOESCHKZ", Style = SddFieldStyleEnum.PlainString, Description = "Datenelement 1433")]
        [DataelementAttribute(1433, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string KennzeichenLoeschung {
            get {
                return this.kennzeichenLoeschungField;
            }
            set {
                if ((value != this.KennzeichenLoeschung)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.kennzeichenLoeschungField = value;
                    NotifyPropertyChanged("KennzeichenLoeschung");
                }
            }
        }
        
        public bool IstGeloescht {
            get {
                return this.istGeloeschtField;
            }
            set {
                if ((value != this.IstGeloescht)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.istGeloeschtField = value;
                    NotifyPropertyChanged("IstGeloescht");
                }
                this.IstGeloeschtSpecified = true;
            }
        }
        
        [XmlIgnore()]
        public bool IstGeloeschtSpecified {
            get {
                return this.istGeloeschtFieldSpecified;
            }
            set {
                this.istGeloeschtFieldSpecified = value;
            }
        }


        /// <summary>
        /// Übergeordnetes Objekt
        /// </summary>
        [XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public virtual IDataObject Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }

        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();

        /// <summary>
        /// PropertyChanged Event
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Benachrichtigung andere Objekte, wenn sich ein Wert geändert hat
        /// </summary>
        /// <param name="info">Der Name der Property, deren Wert sich geändert hat.</param>
        public virtual void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// Gibt die Collection mit dem angegebenen Schlüsselnamen zurück.
        /// </summary>
        /// <param name="key">Name des Objektes, dessen Collection angefordert wird.</param>
        /// <returns>Gibt die Collection mit dem angegebenen Schlüsselnamen zurück.</returns>
        public virtual System.Collections.IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }

        /// <summary>
        /// Fügt eine Collection dem Objekt hinzu.
        /// </summary>
        /// <param name="key">Name des Objektes, welchen der Collection zugewiesen werden soll.</param>
        /// <param name="collection">Collection, welche hinzugefügt werden soll.</param>
        /// <exception cref="ArgumentNullException">Wenn der Schlüssel <code>null</code> ist.</exception>
        public virtual void AddCollection(string key, System.Collections.IList collection)
        {
            if (!this.collectionDictionary.ContainsKey(key))
            {
                this.collectionDictionary.Add(key, collection);
            }
        }

        /// <summary>
        /// Erstellt eine exakte Kopie dieses DataObjects.
        /// </summary>
        /// <returns>Gibt die exakte Kopie des DateDataObjects zurück.</returns>
        public virtual object Clone()
        {
            if (this._clone == null)
            {
                return SddHelper.Clone(this);
            }
            return this._clone;
        }

        /// <summary>
        /// Bereitet das Objekt auf die Bearbeitung vor. Eine Kopie (die bei <see cref="CancelEdit()"/> verwendet wird) wird intern erstellt.
        /// </summary>
        public virtual void BeginEdit()
        {
            if (this._clone == null)
            {
                this._clone = (KrkDetailFiliale)this.Clone();
                this._action = SddHelper.GetAction(this);

                if (this._action != null)
                    this._action = (AktionTyp)this._action.Clone();
            }
        }

        /// <summary>
        /// Endet die Bearbeitung des Objektes, und die Änderungen werden angenommen und gespeichert.
        /// </summary>
        public virtual void EndEdit()
        {
            this._clone = null;
            this._action = null;
        }

        /// <summary>
        /// Beendet die Bearbeitung des Objektes, und die am Objekt vorgenommenen Änderungen werden verworfen. Der Zustand des Objektes bleibt so erhalten wie bei <see cref="BeginEdit()"/>.
        /// </summary>
        public virtual void CancelEdit()
        {
            if (_clone == null)
            {
                return;
            }
            SddHelper.Copy(_clone, this);
            this._clone = null;

            ManageObjectState(AktionArt.Aendern, true);

            // Vorher vorhandene Aktion wurde in BeginEdit gespeichert.
            if (this._action != null)
            {
                if (this._action.Typ == AktionArt.Aendern)
                    ((AktionTypCollection)this.GetCollection(typeof(AktionTyp).ToString())).Add(this._action);

                this._action = null;
            }
        }

        /// <summary>
        /// Setzt die Aktion auf den angegebenen Wert
        /// </summary>
        /// <param name="typ">Die Aktion, die gesetzt wird.</param>
        public virtual void ManageObjectState(AktionArt typ, bool undo)
        {
            Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.SetAction(typ, undo, this);
        }

        /// <summary>
        /// Löscht das Objekt.
        /// </summary>
        public virtual void Delete()
        {
            IList list = this.GetCollection("Torderel.Inst.Contract.V1_0.KrkDetailFiliale");
            if (list != null)
                list.Remove(this);
        }
    }
}

 namespace Torderel.Inst.Contract.V1_0
{
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
    using Torderel.Framework.Dataelements;
    using Torderel.Framework.Validation;
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Collections;
    using System.Collections.Generic;
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://xml.torderel.example/inst/v01", TypeName = "Torderel.Inst.Contract.V1_0.Kreditinstitutfiliale")]
    [TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
    [ValidationKey("Torderel.Inst.Contract.Kreditinstitutfiliale")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class Kreditinstitutfiliale : Institution, INotifyPropertyChanged, ICloneable, IEditableObject, IDeleteableObject
    {

        private string titelField;

        private string bezeichnung1Field;

        private string bezeichnung2Field;

        private string bezeichnung3Field;

        private string bezeichnung4Field;

        private BafDetail detailsField;

        private ulong nummerField;

        private string landField;

        public Kreditinstitutfiliale()
        {
        }

        [SddFieldInfo(ShortHandExpression = "INSTTIT", DeId = "1401", Description = "Datenelement 1401", Style=SddFieldStyleEnum.NotNullable)]
        [Dataelement(1401, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Titel
        {
            get
            {
                return this.titelField;
            }
            set
            {
                if (value != this.Titel)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.titelField = value;
                    this.NotifyPropertyChanged("Titel");
                }
            }
        }

        [SddFieldInfo(ShortHandExpression = "BEZ30", DeId = "459", Description = "Datenelement 459", Style=SddFieldStyleEnum.NotNullable)]
        [Dataelement(459, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Bezeichnung1
        {
            get
            {
                return this.bezeichnung1Field;
            }
            set
            {
                if (value != this.Bezeichnung1)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung1Field = value;
                    this.NotifyPropertyChanged("Bezeichnung1");
                }
            }
        }

        [SddFieldInfo(ShortHandExpression = "BEZ30", DeId = "459", Description = "Datenelement 459")]
        [Dataelement(459, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Bezeichnung2
        {
            get
            {
                return this.bezeichnung2Field;
            }
            set
            {
                if (value != this.Bezeichnung2)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung2Field = value;
                    this.NotifyPropertyChanged("Bezeichnung2");
                }
            }
        }

        [SddFieldInfo(ShortHandExpression = "BEZ30", DeId = "459", Description = "Datenelement 459")]
        [Dataelement(459, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Bezeichnung3
        {
            get
            {
                return this.bezeichnung3Field;
            }
            set
            {
                if (value != this.Bezeichnung3)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung3Field = value;
                    this.NotifyPropertyChanged("Bezeichnung3");
                }
            }
        }

        [SddFieldInfo(ShortHandExpression = "BEZ30", DeId = "459", Description = "Datenelement 459")]
        [Dataelement(459, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Bezeichnung4
        {
            get
            {
                return this.bezeichnung4Field;
            }
            set
            {
                if (value != this.Bezeichnung4)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung4Field = value;
                    this.NotifyPropertyChanged("Bezeichnung4");
                }
            }
        }

        public BafDetail Details
        {
            get
            {
                return this.detailsField;
            }
            set
            {
                this.detailsField = value;
                if (value != null) 
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfo(ShortHandExpression = "BAF_NR_INT", DeId = "2703", Description = "Datenelement 2703", Style=SddFieldStyleEnum.PrimaryKey)]
        [Dataelement(2703, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public ulong Nummer
        {
            get
            {
                return this.nummerField;
            }
            set
            {
                if (value != this.Nummer)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.nummerField = value;
                    this.NotifyPropertyChanged("Nummer");
                }
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfo(ShortHandExpression = "NATISO", DeId = "2119", Description = "Datenelement 2119", Style = SddFieldStyleEnum.PrimaryKey)]
        [Dataelement(2119, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Land
        {
            get
            {
                return this.landField;
            }
            set
            {
                if (value != this.Land)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.landField = value;
                    this.NotifyPropertyChanged("Land");
                }
            }
        }
        
       
        
        #region Delegates

        /// <summary>
        /// Das clone Member.
        /// </summary>
        private Kreditinstitutfiliale _clone;
		/// <summary>
        /// Das action Member.
        /// </summary>
        private AktionTyp _action;

        /// <summary>
        /// Liefert das zugehörige Parent-Element
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public override IDataObject Parent
        {
            get
            {
                return base.Parent;
            }
            set
            {
                base.Parent = value;
            }
        }
        /// <summary>
        /// Benachrichtigt die an diese Instanz gebundenen PropertyChanged-Ereignishandler über
        /// Änderungen eines Wertes.
        /// </summary>
        /// <param name="info">Eigenschaftsname.</param>
	    public override void NotifyPropertyChanged(string info)
	    {
		    base.NotifyPropertyChanged(info);
	    }
        /// <summary>
        /// Liefert die Collection eines bestimmten Typs.
        /// </summary>
        /// <param name="key">Der Typ der CollectionProperty ist.</param>
        /// <returns>Die entsprechende CollectionProperty.</returns>
        public override IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        /// <summary>
        /// Fügt eine CollectionProperty in den internen Speicher hinzu.
        /// </summary>
        /// <param name="key">Der Typ der CollectionProperty ist und als Schlüssel verwendet wird.</param>
        /// <param name="collection">Die hinzufügende CollectionProperty.</param>
        public override void AddCollection(string key, IList collection)
        {
            if (!this.collectionDictionary.ContainsKey(key))
            {
                this.collectionDictionary.Add(key, collection);
            }
        }
        /// <summary>
        /// Erstellt eine neue Instanz vom gleichen Typ als Kopie der aktuellen Instanz.
        /// </summary>
        /// <returns>Eine neue Instanz als Kopie der aktuellen Instanz.</returns>
        public override object Clone()
        {
            if (this._clone == null)
                return SddHelper.Clone(this);
            else
                return this._clone;
        }
        /// <summary>
        /// Initialisiert den Bearbeitungsstatus eines Objekts.
        /// </summary>
        public override void BeginEdit()
        {
            if (this._clone == null)
            {
                this._clone = (Kreditinstitutfiliale)Clone();
                this._action = SddHelper.GetAction(this);
                if (this._action != null)
                    this._action = (AktionTyp)this._action.Clone();
            }
        }
        /// <summary>
        /// Beendet den Bearbeitungsstatus eines Objekts.
        /// </summary>
        public override void EndEdit()
        {
            this._clone = null;
            this._action = null;
        }
        /// <summary>
        /// Schließt die Bearbeitung eines Objekts ab und verwirft alle Änderungen.
        /// </summary>
        public override void CancelEdit()
        {
            if (this._clone == null)
            {
                return;
            }
            SddHelper.Copy(this._clone, this);
            this._clone = null;
            ManageObjectState(AktionArt.Aendern, true);
            if (this._action != null)
            {
                if (this._action.Typ == AktionArt.Aendern)
                    ((AktionTypCollection)GetCollection(typeof(AktionTyp).ToString())).Add(this._action);
                this._action = null;
            }
        }
        /// <summary>
        /// Der Objektstatus wird an das entsprechende Element übergeben.
        /// </summary>
        /// <param name="typ">Aktionstyp.</param>
        /// <param name="undo">Aktion wird rückgängig gemacht.</param>
        public override void ManageObjectState(AktionArt typ, bool undo)
        {
            SddHelper.SetAction(typ, undo, this);
        }
        /// <summary>
        /// Die Daten werden im Objekt-Manager zum Löschen markiert.
        /// </summary>
        public override void Delete()
        {
            IList currentCollection = GetCollection("Torderel.Inst.Contract.V1_0.Kreditinstitutfiliale");
            if (currentCollection != null)
            {
                currentCollection.Remove(this);
            }
        }
        #endregion

        #region Member

        /// <summary>
        /// Das collectionDictionary Member.
        /// </summary>
        Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();
        #endregion
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://xml.torderel.example/inst/v01", TypeName = "Torderel.Inst.Contract.V1_0.Kreditinstitut")]
    [TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
    [ValidationKey("Torderel.Inst.Contract.Kreditinstitut")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class Kreditinstitut : Institution, INotifyPropertyChanged, ICloneable, IEditableObject, IDeleteableObject
    {

        private string titelField;

        private string bezeichnung1Field;

        private string bezeichnung2Field;

        private string bezeichnung3Field;

        private string bezeichnung4Field;

        private string bTXBezeichnungField;

        private BanDetail detailsField;

        private string nummerField;

        private string bICField;

        private string landField;

        public Kreditinstitut()
        {
        }

        [SddFieldInfo(ShortHandExpression = "INSTTIT", DeId = "1401", Description = "Datenelement 1401", Style=SddFieldStyleEnum.NotNullable)]
        [Dataelement(1401, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Titel
        {
            get
            {
                return this.titelField;
            }
            set
            {
                if (value != this.Titel)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.titelField = value;
                    this.NotifyPropertyChanged("Titel");
                }
            }
        }

        [SddFieldInfo(ShortHandExpression = "BEZ30", DeId = "459", Description = "Datenelement 459", Style=SddFieldStyleEnum.NotNullable)]
        [Dataelement(459, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Bezeichnung1
        {
            get
            {
                return this.bezeichnung1Field;
            }
            set
            {
                if (value != this.Bezeichnung1)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung1Field = value;
                    this.NotifyPropertyChanged("Bezeichnung1");
                }
            }
        }

        [SddFieldInfo(ShortHandExpression = "BEZ30", DeId = "459", Description = "Datenelement 459")]
        [Dataelement(459, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Bezeichnung2
        {
            get
            {
                return this.bezeichnung2Field;
            }
            set
            {
                if (value != this.Bezeichnung2)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung2Field = value;
                    this.NotifyPropertyChanged("Bezeichnung2");
                }
            }
        }

        [SddFieldInfo(ShortHandExpression = "BEZ30", DeId = "459", Description = "Datenelement 459")]
        [Dataelement(459, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Bezeichnung3
        {
            get
            {
                return this.bezeichnung3Field;
            }
            set
            {
                if (value != this.Bezeichnung3)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung3Field = value;
                    this.NotifyPropertyChanged("Bezeichnung3");
                }
            }
        }

        [SddFieldInfo(ShortHandExpression = "BEZ30", DeId = "459", Description = "Datenelement 459")]
        [Dataelement(459, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Bezeichnung4
        {
            get
            {
                return this.bezeichnung4Field;
            }
            set
            {
                if (value != this.Bezeichnung4)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung4Field = value;
                    this.NotifyPropertyChanged("Bezeichnung4");
                }
            }
        }

        [SddFieldInfo(ShortHandExpression = "BANKBEZ", DeId = "287", Description = "Datenelement 287")]
        [Dataelement(287, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string BTXBezeichnung
        {
            get
            {
                return this.bTXBezeichnungField;
            }
            set
            {
                if (value != this.BTXBezeichnung)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bTXBezeichnungField = value;
                    this.NotifyPropertyChanged("BTXBezeichnung");
                }
            }
        }

        public BanDetail Details
        {
            get
            {
                return this.detailsField;
            }
            set
            {
                this.detailsField = value;
                if (value != null) 
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfo(ShortHandExpression = "BANKLEITZAHL_IN", DeId = "2635", Description = "Datenelement 2635", Style=SddFieldStyleEnum.NotNullable)]
        [Dataelement(2635, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Nummer
        {
            get
            {
                return this.nummerField;
            }
            set
            {
                if (value != this.Nummer)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.nummerField = value;
                    this.NotifyPropertyChanged("Nummer");
                }
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfo(ShortHandExpression = "BIC", DeId = "2164", Description = "Datenelement 2164")]
        [Dataelement(2164, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string BIC
        {
            get
            {
                return this.bICField;
            }
            set
            {
                if (value != this.BIC)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bICField = value;
                    this.NotifyPropertyChanged("BIC");
                }
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfo(ShortHandExpression = "NATISO", DeId = "2119", Description = "Datenelement 2119", Style = SddFieldStyleEnum.PrimaryKey)]
        [Dataelement(2119, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Land
        {
            get
            {
                return this.landField;
            }
            set
            {
                if (value != this.Land)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.landField = value;
                    this.NotifyPropertyChanged("Land");
                }
            }
        }
        
       
        
        #region Delegates

        /// <summary>
        /// Das clone Member.
        /// </summary>
        private Kreditinstitut _clone;
		/// <summary>
        /// Das action Member.
        /// </summary>
        private AktionTyp _action;

        /// <summary>
        /// Liefert das zugehörige Parent-Element
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public override IDataObject Parent
        {
            get
            {
                return base.Parent;
            }
            set
            {
                base.Parent = value;
            }
        }
        /// <summary>
        /// Benachrichtigt die an diese Instanz gebundenen PropertyChanged-Ereignishandler über
        /// Änderungen eines Wertes.
        /// </summary>
        /// <param name="info">Eigenschaftsname.</param>
	    public override void NotifyPropertyChanged(string info)
	    {
		    base.NotifyPropertyChanged(info);
	    }
        /// <summary>
        /// Liefert die Collection eines bestimmten Typs.
        /// </summary>
        /// <param name="key">Der Typ der CollectionProperty ist.</param>
        /// <returns>Die entsprechende CollectionProperty.</returns>
        public override IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        /// <summary>
        /// Fügt eine CollectionProperty in den internen Speicher hinzu.
        /// </summary>
        /// <param name="key">Der Typ der CollectionProperty ist und als Schlüssel verwendet wird.</param>
        /// <param name="collection">Die hinzufügende CollectionProperty.</param>
        public override void AddCollection(string key, IList collection)
        {
            if (!this.collectionDictionary.ContainsKey(key))
            {
                this.collectionDictionary.Add(key, collection);
            }
        }
        /// <summary>
        /// Erstellt eine neue Instanz vom gleichen Typ als Kopie der aktuellen Instanz.
        /// </summary>
        /// <returns>Eine neue Instanz als Kopie der aktuellen Instanz.</returns>
        public override object Clone()
        {
            if (this._clone == null)
                return SddHelper.Clone(this);
            else
                return this._clone;
        }
        /// <summary>
        /// Initialisiert den Bearbeitungsstatus eines Objekts.
        /// </summary>
        public override void BeginEdit()
        {
            if (this._clone == null)
            {
                this._clone = (Kreditinstitut)Clone();
                this._action = SddHelper.GetAction(this);
                if (this._action != null)
                    this._action = (AktionTyp)this._action.Clone();
            }
        }
        /// <summary>
        /// Beendet den Bearbeitungsstatus eines Objekts.
        /// </summary>
        public override void EndEdit()
        {
            this._clone = null;
            this._action = null;
        }
        /// <summary>
        /// Schließt die Bearbeitung eines Objekts ab und verwirft alle Änderungen.
        /// </summary>
        public override void CancelEdit()
        {
            if (this._clone == null)
            {
                return;
            }
            SddHelper.Copy(this._clone, this);
            this._clone = null;
            ManageObjectState(AktionArt.Aendern, true);
            if (this._action != null)
            {
                if (this._action.Typ == AktionArt.Aendern)
                    ((AktionTypCollection)GetCollection(typeof(AktionTyp).ToString())).Add(this._action);
                this._action = null;
            }
        }
        /// <summary>
        /// Der Objektstatus wird an das entsprechende Element übergeben.
        /// </summary>
        /// <param name="typ">Aktionstyp.</param>
        /// <param name="undo">Aktion wird rückgängig gemacht.</param>
        public override void ManageObjectState(AktionArt typ, bool undo)
        {
            SddHelper.SetAction(typ, undo, this);
        }
        /// <summary>
        /// Die Daten werden im Objekt-Manager zum Löschen markiert.
        /// </summary>
        public override void Delete()
        {
            IList currentCollection = GetCollection("Torderel.Inst.Contract.V1_0.Kreditinstitut");
            if (currentCollection != null)
            {
                currentCollection.Remove(this);
            }
        }
        #endregion

        #region Member

        /// <summary>
        /// Das collectionDictionary Member.
        /// </summary>
        Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();
        #endregion
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://xml.torderel.example/inst/v01", TypeName = "Torderel.Inst.Contract.V1_0.Firmenbuchgericht")]
    [TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
    [ValidationKey("Torderel.Inst.Contract.Firmenbuchgericht")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class Firmenbuchgericht : Institution, INotifyPropertyChanged, ICloneable, IEditableObject, IDeleteableObject
    {

        private string titelField;

        private string bezeichnung1Field;

        private string bezeichnung2Field;

        private string bezeichnung3Field;

        private string bezeichnung4Field;

        private FirmenbuchgerichtDetail detailsField;

        private ulong nummerField;

        private string landField;

        public Firmenbuchgericht()
        {
        }

        [SddFieldInfo(ShortHandExpression = "INSTTIT", DeId = "1401", Description = "Datenelement 1401", Style=SddFieldStyleEnum.NotNullable)]
        [Dataelement(1401, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Titel
        {
            get
            {
                return this.titelField;
            }
            set
            {
                if (value != this.Titel)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.titelField = value;
                    this.NotifyPropertyChanged("Titel");
                }
            }
        }

        [SddFieldInfo(ShortHandExpression = "BEZ30", DeId = "459", Description = "Datenelement 459", Style=SddFieldStyleEnum.NotNullable)]
        [Dataelement(459, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Bezeichnung1
        {
            get
            {
                return this.bezeichnung1Field;
            }
            set
            {
                if (value != this.Bezeichnung1)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung1Field = value;
                    this.NotifyPropertyChanged("Bezeichnung1");
                }
            }
        }

        [SddFieldInfo(ShortHandExpression = "BEZ30", DeId = "459", Description = "Datenelement 459")]
        [Dataelement(459, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Bezeichnung2
        {
            get
            {
                return this.bezeichnung2Field;
            }
            set
            {
                if (value != this.Bezeichnung2)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung2Field = value;
                    this.NotifyPropertyChanged("Bezeichnung2");
                }
            }
        }

        [SddFieldInfo(ShortHandExpression = "BEZ30", DeId = "459", Description = "Datenelement 459")]
        [Dataelement(459, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Bezeichnung3
        {
            get
            {
                return this.bezeichnung3Field;
            }
            set
            {
                if (value != this.Bezeichnung3)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung3Field = value;
                    this.NotifyPropertyChanged("Bezeichnung3");
                }
            }
        }

        [SddFieldInfo(ShortHandExpression = "BEZ30", DeId = "459", Description = "Datenelement 459")]
        [Dataelement(459, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Bezeichnung4
        {
            get
            {
                return this.bezeichnung4Field;
            }
            set
            {
                if (value != this.Bezeichnung4)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnung4Field = value;
                    this.NotifyPropertyChanged("Bezeichnung4");
                }
            }
        }

        public FirmenbuchgerichtDetail Details
        {
            get
            {
                return this.detailsField;
            }
            set
            {
                this.detailsField = value;
                if (value != null) 
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfo(ShortHandExpression = "FBG_NR_INT", DeId = "2720", Description = "Datenelement 2720", Style=SddFieldStyleEnum.PrimaryKey)]
        [Dataelement(2720, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public ulong Nummer
        {
            get
            {
                return this.nummerField;
            }
            set
            {
                if (value != this.Nummer)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.nummerField = value;
                    this.NotifyPropertyChanged("Nummer");
                }
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfo(ShortHandExpression = "NATISO", DeId = "2119", Description = "Datenelement 2119", Style = SddFieldStyleEnum.PrimaryKey)]
        [Dataelement(2119, "Torderel.Inst.Contract.V1_0")]
        [TypeConverter(typeof(DataelementValueTypeConverter))]
        public string Land
        {
            get
            {
                return this.landField;
            }
            set
            {
                if (value != this.Land)
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.landField = value;
                    this.NotifyPropertyChanged("Land");
                }
            }
        }
        
       
        
        #region Delegates

        /// <summary>
        /// Das clone Member.
        /// </summary>
        private Firmenbuchgericht _clone;
		/// <summary>
        /// Das action Member.
        /// </summary>
        private AktionTyp _action;

        /// <summary>
        /// Liefert das zugehörige Parent-Element
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public override IDataObject Parent
        {
            get
            {
                return base.Parent;
            }
            set
            {
                base.Parent = value;
            }
        }
        /// <summary>
        /// Benachrichtigt die an diese Instanz gebundenen PropertyChanged-Ereignishandler über
        /// Änderungen eines Wertes.
        /// </summary>
        /// <param name="info">Eigenschaftsname.</param>
	    public override void NotifyPropertyChanged(string info)
	    {
		    base.NotifyPropertyChanged(info);
	    }
        /// <summary>
        /// Liefert die Collection eines bestimmten Typs.
        /// </summary>
        /// <param name="key">Der Typ der CollectionProperty ist.</param>
        /// <returns>Die entsprechende CollectionProperty.</returns>
        public override IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        /// <summary>
        /// Fügt eine CollectionProperty in den internen Speicher hinzu.
        /// </summary>
        /// <param name="key">Der Typ der CollectionProperty ist und als Schlüssel verwendet wird.</param>
        /// <param name="collection">Die hinzufügende CollectionProperty.</param>
        public override void AddCollection(string key, IList collection)
        {
            if (!this.collectionDictionary.ContainsKey(key))
            {
                this.collectionDictionary.Add(key, collection);
            }
        }
        /// <summary>
        /// Erstellt eine neue Instanz vom gleichen Typ als Kopie der aktuellen Instanz.
        /// </summary>
        /// <returns>Eine neue Instanz als Kopie der aktuellen Instanz.</returns>
        public override object Clone()
        {
            if (this._clone == null)
                return SddHelper.Clone(this);
            else
                return this._clone;
        }
        /// <summary>
        /// Initialisiert den Bearbeitungsstatus eines Objekts.
        /// </summary>
        public override void BeginEdit()
        {
            if (this._clone == null)
            {
                this._clone = (Firmenbuchgericht)Clone();
                this._action = SddHelper.GetAction(this);
                if (this._action != null)
                    this._action = (AktionTyp)this._action.Clone();
            }
        }
        /// <summary>
        /// Beendet den Bearbeitungsstatus eines Objekts.
        /// </summary>
        public override void EndEdit()
        {
            this._clone = null;
            this._action = null;
        }
        /// <summary>
        /// Schließt die Bearbeitung eines Objekts ab und verwirft alle Änderungen.
        /// </summary>
        public override void CancelEdit()
        {
            if (this._clone == null)
            {
                return;
            }
            SddHelper.Copy(this._clone, this);
            this._clone = null;
            ManageObjectState(AktionArt.Aendern, true);
            if (this._action != null)
            {
                if (this._action.Typ == AktionArt.Aendern)
                    ((AktionTypCollection)GetCollection(typeof(AktionTyp).ToString())).Add(this._action);
                this._action = null;
            }
        }
        /// <summary>
        /// Der Objektstatus wird an das entsprechende Element übergeben.
        /// </summary>
        /// <param name="typ">Aktionstyp.</param>
        /// <param name="undo">Aktion wird rückgängig gemacht.</param>
        public override void ManageObjectState(AktionArt typ, bool undo)
        {
            SddHelper.SetAction(typ, undo, this);
        }
        /// <summary>
        /// Die Daten werden im Objekt-Manager zum Löschen markiert.
        /// </summary>
        public override void Delete()
        {
            IList currentCollection = GetCollection("Torderel.Inst.Contract.V1_0.Firmenbuchgericht");
            if (currentCollection != null)
            {
                currentCollection.Remove(this);
            }
        }
        #endregion

        #region Member

        /// <summary>
        /// Das collectionDictionary Member.
        /// </summary>
        Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();
        #endregion
    }
}

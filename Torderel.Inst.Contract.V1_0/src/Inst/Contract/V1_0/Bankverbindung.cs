namespace Torderel.Inst.Contract.V1_0
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Torderel.Sdd.BusinessCore.Interfaces;
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    using Torderel.Framework.Dataelements;
    using System.Collections;
    using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
    using System.Collections.Generic;
    using Torderel.Framework.Validation;

    [System.Xml.Serialization.XmlIncludeAttribute ( typeof ( Torderel.Inst.Contract.V1_0.BankverbindungZvk ) )]
    [System.Xml.Serialization.XmlTypeAttribute ( Namespace = "http://xml.vendor.example/inst/v01", TypeName = "Torderel.Inst.Contract.V1_0.Bankverbindung" )]
    [ValidationKeyAttribute ( "Torderel.Inst.Contract.Bankverbindung" )]
    [GeneratedCodeAttribute ( "XsdGenerator", "1.1.0.2" )]
    [SerializableAttribute ( )]
    [DesignerCategoryAttribute ( "code" )]
    [XmlSerializerAssemblyAttribute ( )]
    [TypeDescriptionProviderAttribute ( typeof ( Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider ) )]
    public class Bankverbindung : object, INotifyPropertyChanged, IDataObject, ICloneable, IEditableObject, IDeleteableObject
    {
        private BankverbindungBank bankField;

        private string kontonummerField;

        private string iBANField;

        private byte iBANKorrektField;

        private bool iBANKorrektFieldSpecified;

        private byte kennzHauptbankverbindungField;

        private bool kennzHauptbankverbindungFieldSpecified;

        private uint rZIDField;

        private bool rZIDFieldSpecified;

        private string kennzeichenAnlageField;

        private byte kennzeichenPflegeField;

        private bool kennzeichenPflegeFieldSpecified;

        private string kennzeichenLoeschungField;

        private System.DateTime timestampField;

        private bool timestampFieldSpecified;

        private string abweichenderKontoinhaberField;

        private ushort reihenfolgeField;

        private int __State__Field;

        #region Serialisierbare Member

        public BankverbindungBank Bank
        {
            get
            {
                return this.bankField;
            }
            set
            {
                this.bankField = value;
                if ( value != null )
                {
                    ManageObjectState ( AktionArt.Aendern, false );
                    value.Parent = this;
                }
            }
        }

        [DataelementAttribute ( 2125, "Torderel.Inst.Contract.V1_0" )]
        [TypeConverterAttribute ( typeof ( Torderel.Framework.Dataelements.DataelementValueTypeConverter ) )]
        [SddFieldInfoAttribute ( Style = SddFieldStyleEnum.Element, ShortHandExpression = "BKKTOINT", DeId = "2125", Description = "Datenelement 2125" )]
        public string Kontonummer
        {
            get
            {
                return this.kontonummerField;
            }
            set
            {
                if ( value != Kontonummer )
                {
                    ManageObjectState ( AktionArt.Aendern, false );
                    this.kontonummerField = value;
                    NotifyPropertyChanged ( "Kontonummer" );
                }
            }
        }

        [DataelementAttribute ( 2126, "Torderel.Inst.Contract.V1_0" )]
        [TypeConverterAttribute ( typeof ( Torderel.Framework.Dataelements.DataelementValueTypeConverter ) )]
        [SddFieldInfoAttribute ( Style = SddFieldStyleEnum.Element, ShortHandExpression = "IBAN", DeId = "2126", Description = "Datenelement 2126" )]
        public string IBAN
        {
            get
            {
                return this.iBANField;
            }
            set
            {
                if ( value != IBAN )
                {
                    ManageObjectState ( AktionArt.Aendern, false );
                    this.iBANField = value;
                    NotifyPropertyChanged ( "IBAN" );
                }
            }
        }

        [DataelementAttribute ( 2690, "Torderel.Inst.Contract.V1_0" )]
        [TypeConverterAttribute ( typeof ( Torderel.Framework.Dataelements.DataelementValueTypeConverter ) )]
        [SddFieldInfoAttribute ( Style = SddFieldStyleEnum.Element, ShortHandExpression = "KENNZEICHEN_BOO", DeId = "2690", Description = "Datenelement 2690" )]
        public byte IBANKorrekt
        {
            get
            {
                return this.iBANKorrektField;
            }
            set
            {
                if ( value != IBANKorrekt )
                {
                    ManageObjectState ( AktionArt.Aendern, false );
                    this.iBANKorrektField = value;
                    NotifyPropertyChanged ( "IBANKorrekt" );
                }
                this.IBANKorrektSpecified = true;
            }
        }

        [XmlIgnoreAttribute ( )]
        public bool IBANKorrektSpecified
        {
            get
            {
                return this.iBANKorrektFieldSpecified;
            }
            set
            {
                this.iBANKorrektFieldSpecified = value;
            }
        }

        [DataelementAttribute ( 440, "Torderel.Inst.Contract.V1_0" )]
        [TypeConverterAttribute ( typeof ( Torderel.Framework.Dataelements.DataelementValueTypeConverter ) )]
        [SddFieldInfoAttribute ( Style = SddFieldStyleEnum.Element, ShortHandExpression = "KZVORH", DeId = "440", Description = "Datenelement 440" )]
        public byte KennzHauptbankverbindung
        {
            get
            {
                return this.kennzHauptbankverbindungField;
            }
            set
            {
                if ( value != KennzHauptbankverbindung )
                {
                    ManageObjectState ( AktionArt.Aendern, false );
                    this.kennzHauptbankverbindungField = value;
                    NotifyPropertyChanged ( "KennzHauptbankverbindung" );
                }
                this.KennzHauptbankverbindungSpecified = true;
            }
        }

        [XmlIgnoreAttribute ( )]
        public bool KennzHauptbankverbindungSpecified
        {
            get
            {
                return this.kennzHauptbankverbindungFieldSpecified;
            }
            set
            {
                this.kennzHauptbankverbindungFieldSpecified = value;
            }
        }

        [DataelementAttribute ( 243, "Torderel.Inst.Contract.V1_0" )]
        [TypeConverterAttribute ( typeof ( Torderel.Framework.Dataelements.DataelementValueTypeConverter ) )]
        [SddFieldInfoAttribute ( Style = SddFieldStyleEnum.Element, ShortHandExpression = "IDNR", DeId = "243", Description = "Datenelement 243" )]
        public uint RZID
        {
            get
            {
                return this.rZIDField;
            }
            set
            {
                if ( value != RZID )
                {
                    ManageObjectState ( AktionArt.Aendern, false );
                    this.rZIDField = value;
                    NotifyPropertyChanged ( "RZID" );
                }
                this.RZIDSpecified = true;
            }
        }

        [XmlIgnoreAttribute ( )]
        public bool RZIDSpecified
        {
            get
            {
                return this.rZIDFieldSpecified;
            }
            set
            {
                this.rZIDFieldSpecified = value;
            }
        }

        [DataelementAttribute ( 2312, "Torderel.Inst.Contract.V1_0" )]
        [TypeConverterAttribute ( typeof ( Torderel.Framework.Dataelements.DataelementValueTypeConverter ) )]
        [SddFieldInfoAttribute ( Style = SddFieldStyleEnum.Element, ShortHandExpression = "KZHERKU", DeId = "2312", Description = "Datenelement 2312" )]
        public string KennzeichenAnlage
        {
            get
            {
                return this.kennzeichenAnlageField;
            }
            set
            {
                if ( value != KennzeichenAnlage )
                {
                    ManageObjectState ( AktionArt.Aendern, false );
                    this.kennzeichenAnlageField = value;
                    NotifyPropertyChanged ( "KennzeichenAnlage" );
                }
            }
        }

        [DataelementAttribute ( 440, "Torderel.Inst.Contract.V1_0" )]
        [TypeConverterAttribute ( typeof ( Torderel.Framework.Dataelements.DataelementValueTypeConverter ) )]
        [SddFieldInfoAttribute ( Style = SddFieldStyleEnum.Element, ShortHandExpression = "KZVORH", DeId = "440", Description = "Datenelement 440" )]
        public byte KennzeichenPflege
        {
            get
            {
                return this.kennzeichenPflegeField;
            }
            set
            {
                if ( value != KennzeichenPflege )
                {
                    ManageObjectState ( AktionArt.Aendern, false );
                    this.kennzeichenPflegeField = value;
                    NotifyPropertyChanged ( "KennzeichenPflege" );
                }
                this.KennzeichenPflegeSpecified = true;
            }
        }

        [XmlIgnoreAttribute ( )]
        public bool KennzeichenPflegeSpecified
        {
            get
            {
                return this.kennzeichenPflegeFieldSpecified;
            }
            set
            {
                this.kennzeichenPflegeFieldSpecified = value;
            }
        }

        [DataelementAttribute ( 1433, "Torderel.Inst.Contract.V1_0" )]
        [TypeConverterAttribute ( typeof ( Torderel.Framework.Dataelements.DataelementValueTypeConverter ) )]
        [SddFieldInfoAttribute ( Style = SddFieldStyleEnum.Element, ShortHandExpression = "LOESCHKZ", DeId = "1433", Description = "Datenelement 1433" )]
        public string KennzeichenLoeschung
        {
            get
            {
                return this.kennzeichenLoeschungField;
            }
            set
            {
                if ( value != KennzeichenLoeschung )
                {
                    ManageObjectState ( AktionArt.Aendern, false );
                    this.kennzeichenLoeschungField = value;
                    NotifyPropertyChanged ( "KennzeichenLoeschung" );
                }
            }
        }

        [DataelementAttribute ( 692, "Torderel.Inst.Contract.V1_0" )]
        [TypeConverterAttribute ( typeof ( Torderel.Framework.Dataelements.DataelementValueTypeConverter ) )]
        [SddFieldInfoAttribute ( Style = SddFieldStyleEnum.Element, ShortHandExpression = "TIME_S", DeId = "692", Description = "Datenelement 692" )]
        public System.DateTime Timestamp
        {
            get
            {
                return this.timestampField;
            }
            set
            {
                if ( value != Timestamp )
                {
                    ManageObjectState ( AktionArt.Aendern, false );
                    this.timestampField = value;
                    NotifyPropertyChanged ( "Timestamp" );
                }
                if ( value == System.DateTime.MinValue || value == System.DateTime.MaxValue )
                {
                    this.TimestampSpecified = false;
                    return;
                }
                this.TimestampSpecified = true;
            }
        }

        [XmlIgnoreAttribute ( )]
        public bool TimestampSpecified
        {
            get
            {
                return this.timestampFieldSpecified;
            }
            set
            {
                this.timestampFieldSpecified = value;
            }
        }

        [DataelementAttribute ( 2749, "Torderel.Inst.Contract.V1_0" )]
        [TypeConverterAttribute ( typeof ( Torderel.Framework.Dataelements.DataelementValueTypeConverter ) )]
        [SddFieldInfoAttribute ( Style = SddFieldStyleEnum.Element, ShortHandExpression = "ABWEICHENDER_KO", DeId = "2749", Description = "Datenelement 2749" )]
        public string AbweichenderKontoinhaber
        {
            get
            {
                return this.abweichenderKontoinhaberField;
            }
            set
            {
                if ( value != AbweichenderKontoinhaber )
                {
                    ManageObjectState ( AktionArt.Aendern, false );
                    this.abweichenderKontoinhaberField = value;
                    NotifyPropertyChanged ( "AbweichenderKontoinhaber" );
                }
            }
        }

        [XmlAttributeAttribute ( )]
        [DataelementAttribute ( 935, "Torderel.Inst.Contract.V1_0" )]
        [TypeConverterAttribute ( typeof ( Torderel.Framework.Dataelements.DataelementValueTypeConverter ) )]
        [SddFieldInfoAttribute ( Style = SddFieldStyleEnum.Attribute, ShortHandExpression = "ID4", DeId = "935", Description = "Datenelement 935" )]
        public ushort Reihenfolge
        {
            get
            {
                return this.reihenfolgeField;
            }
            set
            {
                if ( value != Reihenfolge )
                {
                    ManageObjectState ( AktionArt.Aendern, false );
                    this.reihenfolgeField = value;
                    NotifyPropertyChanged ( "Reihenfolge" );
                }
            }
        }

        [XmlAttributeAttribute ( )]
        public int __State__
        {
            get
            {
                return this.__State__Field;
            }
            set
            {
                if ( value != __State__ )
                {
                    ManageObjectState ( AktionArt.Aendern, false );
                    this.__State__Field = value;
                    NotifyPropertyChanged ( "__State__" );
                }
            }
        }
        #endregion // Serialisierbare Member

        #region Nicht-Serialisierbare Member

        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;

        [XmlIgnoreAttribute ( )]
        [BrowsableAttribute ( false )]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent
        {
            get
            {
                return _parent;
            }
            set
            {
                _parent = value;
            }
        }
        #endregion // Nicht-Serialisierbare Member

        #region Customer Code

        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList> ( );

        #region PropertyChanged

        /// <summary>
        /// Benachrichtigungsevent für Property-Aenderungen.
        /// </summary>
        /// <remarks>Implementation von <see cref="System.ComponentModel.INotifyPropertyChanged"/></remarks>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Benachrichtigt dass Feld gewechselt hat.
        /// </summary>
        /// <param name="info">Bezeichnung des Feldes.</param>
        public virtual void NotifyPropertyChanged ( string info )
        {
            if ( PropertyChanged != null )
            {
                PropertyChanged ( this, new PropertyChangedEventArgs ( info ) );
            }
        }
        #endregion // PropertyChanged

        #region Collection
        /// <summary>
        /// Gets a Collection by key, consult <see cref="IDataObject"/>.
        /// </summary>
        /// <param name="key">Key to get the Collection.</param>
        /// <returns>Collection</returns>
        public virtual System.Collections.IList GetCollection ( string key )
        {
            return SddHelper.GetCollection ( this, collectionDictionary, key );
        }

        /// <summary>
        /// Adds a Collection by key, consult <see cref="IDataObject"/>.
        /// </summary>
        /// <param name="key">Key to get the Collection.</param>
        /// <param name="collection">Collection</param>
        public virtual void AddCollection ( string key, System.Collections.IList collection )
        {
            if ( !collectionDictionary.ContainsKey ( key ) )
            {
                collectionDictionary.Add ( key, collection );
            }
        }
        #endregion // Collection

        #region Clone, Edit
        private Bankverbindung _clone = null;
        private AktionTyp _action = null;

        /// <summary>
        /// Cloned das Objekt serverseitig durch Serialisierung und Deserialisierung.
        /// </summary>
        /// <returns>Clon vom Typ <see cref="System.Object"/>
        /// Wird in der Regel gecastet mit 'as'.</returns>
        public virtual object Clone ( )
        {
            if ( _clone == null )
                return Torderel.Sdd.BusinessCore.Interfaces.SddHelper.Clone ( this );
            else return _clone;
        }

        /// <summary>
        /// Für XML - Dokumente reicht dieser Mechanismus vollkommen aus. Es simuliert den schon in VB 6.0 bekannten Editiermodus.
        /// </summary> 
        public virtual void BeginEdit ( )
        {
            if ( _clone == null )
            {
                _clone = (Bankverbindung)this.Clone ( );
                _action = Torderel.Sdd.BusinessCore.Interfaces.SddHelper.GetAction ( this );
                if ( _action != null )
                {
                    _action = (AktionTyp)_action.Clone ( );
                }
            }
        }

        /// <summary>
        /// Beendet das Editieren.
        /// </summary>
        public virtual void EndEdit ( )
        {
            _clone = null;
            _action = null;
        }

        /// <summary>
        /// Bricht das Editieren ab und setzt Änderungen soweit möglich zurück auf den Stand vom BeginEdit.
        /// </summary>
        public virtual void CancelEdit ( )
        {
            Torderel.Sdd.BusinessCore.Interfaces.SddHelper.Copy ( _clone, this );
            _clone = null;
            ManageObjectState ( AktionArt.Aendern, true );
            if ( _action != null )
            {
                if ( _action.Typ == AktionArt.Aendern )
                {
                    ( (AktionTypCollection)GetCollection ( typeof ( AktionTyp ).ToString ( ) ) ).Add ( _action );
                }
                _action = null;
            }
        }
        #endregion // Clone, Edit

        /// <summary>
        /// Diese Methode prüft das Objekt und verwaltet den <see cref="Torderel.Sdd.BusinessCore.Interfaces.DataObjects.Aktion"/>.
        /// </summary>
        /// <param name="typ"><see cref="Torderel.Sdd.BusinessCore.Interfaces.AktionArt"/>.</param>
        /// <param name="undo"><see langword="true"/> rückgängig machen, <see langword="false"/>, tun.</param>
        public virtual void ManageObjectState ( AktionArt typ, bool undo )
        {
            Torderel.Sdd.BusinessCore.Interfaces.SddHelper.SetAction ( typ, undo, this );
        }

        /// <summary>
        /// Generische delete methode
        /// </summary>
        public virtual void Delete ( )
        {
            System.Collections.IList collection = ( this.GetCollection ( "Torderel.Inst.Contract.V1_0.Bankverbindung" ) );
            if ( collection != null )
                collection.Remove ( this );
        }

        #endregion // Customer Code
    }

    [System.Xml.Serialization.XmlTypeAttribute ( AnonymousType = true, Namespace = "http://xml.vendor.example/inst/v01", TypeName = "Torderel.Inst.Contract.V1_0.BankverbindungBank" )]
    [ValidationKeyAttribute ( "Torderel.Inst.Contract.BankverbindungBank" )]
    [GeneratedCodeAttribute ( "XsdGenerator", "1.1.0.2" )]
    [SerializableAttribute ( )]
    [DesignerCategoryAttribute ( "code" )]
    [XmlSerializerAssemblyAttribute ( )]
    [TypeDescriptionProviderAttribute ( typeof ( Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider ) )]
    public class BankverbindungBank : object, INotifyPropertyChanged, IDataObject
    {
        private ulong nummerField;

        private bool nummerFieldSpecified;

        private string landField;

        private string bICField;

        private string ortField;

        private string instIDField;

        #region Serialisierbare Member

        [DataelementAttribute ( 1826, "Torderel.Inst.Contract.V1_0" )]
        [TypeConverterAttribute ( typeof ( Torderel.Framework.Dataelements.DataelementValueTypeConverter ) )]
        [SddFieldInfoAttribute ( Style = SddFieldStyleEnum.Element, ShortHandExpression = "ID10", DeId = "1826", Description = "Datenelement 1826" )]
        public ulong Nummer
        {
            get
            {
                return this.nummerField;
            }
            set
            {
                if ( value != Nummer )
                {
                    ManageObjectState ( AktionArt.Aendern, false );
                    this.nummerField = value;
                    NotifyPropertyChanged ( "Nummer" );
                }
                this.NummerSpecified = true;
            }
        }

        [XmlIgnoreAttribute ( )]
        public bool NummerSpecified
        {
            get
            {
                return this.nummerFieldSpecified;
            }
            set
            {
                this.nummerFieldSpecified = value;
            }
        }

        [DataelementAttribute ( 2119, "Torderel.Inst.Contract.V1_0" )]
        [TypeConverterAttribute ( typeof ( Torderel.Framework.Dataelements.DataelementValueTypeConverter ) )]
        [SddFieldInfoAttribute ( Style = SddFieldStyleEnum.Element, ShortHandExpression = "NATISO", DeId = "2119", Description = "Datenelement 2119" )]
        public string Land
        {
            get
            {
                return this.landField;
            }
            set
            {
                if ( value != Land )
                {
                    ManageObjectState ( AktionArt.Aendern, false );
                    this.landField = value;
                    NotifyPropertyChanged ( "Land" );
                }
            }
        }

        [DataelementAttribute ( 2164, "Torderel.Inst.Contract.V1_0" )]
        [TypeConverterAttribute ( typeof ( Torderel.Framework.Dataelements.DataelementValueTypeConverter ) )]
        [SddFieldInfoAttribute ( Style = SddFieldStyleEnum.Element, ShortHandExpression = "BIC", DeId = "2164", Description = "Datenelement 2164" )]
        public string BIC
        {
            get
            {
                return this.bICField;
            }
            set
            {
                if ( value != BIC )
                {
                    ManageObjectState ( AktionArt.Aendern, false );
                    this.bICField = value;
                    NotifyPropertyChanged ( "BIC" );
                }
            }
        }

        [DataelementAttribute ( 805, "Torderel.Inst.Contract.V1_0" )]
        [TypeConverterAttribute ( typeof ( Torderel.Framework.Dataelements.DataelementValueTypeConverter ) )]
        [SddFieldInfoAttribute ( Style = SddFieldStyleEnum.Element, ShortHandExpression = "BEZ35", DeId = "805", Description = "Datenelement 805" )]
        public string Ort
        {
            get
            {
                return this.ortField;
            }
            set
            {
                if ( value != Ort )
                {
                    ManageObjectState ( AktionArt.Aendern, false );
                    this.ortField = value;
                    NotifyPropertyChanged ( "Ort" );
                }
            }
        }

        [DataelementAttribute ( 2082, "Torderel.Inst.Contract.V1_0" )]
        [TypeConverterAttribute ( typeof ( Torderel.Framework.Dataelements.DataelementValueTypeConverter ) )]
        [SddFieldInfoAttribute ( Style = SddFieldStyleEnum.Element, ShortHandExpression = "INSTNR", DeId = "2082", Description = "Datenelement 2082" )]
        public string InstID
        {
            get
            {
                return this.instIDField;
            }
            set
            {
                if ( value != InstID )
                {
                    ManageObjectState ( AktionArt.Aendern, false );
                    this.instIDField = value;
                    NotifyPropertyChanged ( "InstID" );
                }
            }
        }
        #endregion // Serialisierbare Member

        #region Nicht-Serialisierbare Member

        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;

        [XmlIgnoreAttribute ( )]
        [BrowsableAttribute ( false )]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent
        {
            get
            {
                return _parent;
            }
            set
            {
                _parent = value;
            }
        }
        #endregion // Nicht-Serialisierbare Member

        #region Customer Code

        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList> ( );

        #region PropertyChanged

        /// <summary>
        /// Benachrichtigungsevent für Property-Aenderungen.
        /// </summary>
        /// <remarks>Implementation von <see cref="System.ComponentModel.INotifyPropertyChanged"/></remarks>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Benachrichtigt dass Feld gewechselt hat.
        /// </summary>
        /// <param name="info">Bezeichnung des Feldes.</param>
        public virtual void NotifyPropertyChanged ( string info )
        {
            if ( PropertyChanged != null )
            {
                PropertyChanged ( this, new PropertyChangedEventArgs ( info ) );
            }
        }
        #endregion // PropertyChanged

        #region Collection
        /// <summary>
        /// Gets a Collection by key, consult <see cref="IDataObject"/>.
        /// </summary>
        /// <param name="key">Key to get the Collection.</param>
        /// <returns>Collection</returns>
        public virtual System.Collections.IList GetCollection ( string key )
        {
            return Torderel.Sdd.BusinessCore.Interfaces.SddHelper.GetCollection ( this, collectionDictionary, key );
        }

        /// <summary>
        /// Adds a Collection by key, consult <see cref="IDataObject"/>.
        /// </summary>
        /// <param name="key">Key to get the Collection.</param>
        /// <param name="collection">Collection</param>
        public virtual void AddCollection ( string key, System.Collections.IList collection )
        {
            if ( !collectionDictionary.ContainsKey ( key ) )
            {
                collectionDictionary.Add ( key, collection );
            }
        }
        #endregion // Collection

        /// <summary>
        /// Diese Methode prüft das Objekt und verwaltet den <see cref="Torderel.Sdd.BusinessCore.Interfaces.DataObjects.Aktion"/>.
        /// </summary>
        /// <param name="typ"><see cref="Torderel.Sdd.BusinessCore.Interfaces.AktionArt"/>.</param>
        /// <param name="undo"><see langword="true"/> rückgängig machen, <see langword="false"/>, tun.</param>
        public virtual void ManageObjectState ( AktionArt typ, bool undo )
        {
            Torderel.Sdd.BusinessCore.Interfaces.SddHelper.SetAction ( typ, undo, this );
        }
        #endregion // Customer Code
    }

    [System.Xml.Serialization.XmlTypeAttribute ( Namespace = "http://xml.vendor.example/inst/v01", TypeName = "Torderel.Inst.Contract.V1_0.BankverbindungZvk" )]
    [ValidationKeyAttribute ( "Torderel.Inst.Contract.BankverbindungZvk" )]
    [GeneratedCodeAttribute ( "XsdGenerator", "1.1.0.2" )]
    [SerializableAttribute ( )]
    [DesignerCategoryAttribute ( "code" )]
    [XmlSerializerAssemblyAttribute ( )]
    [TypeDescriptionProviderAttribute ( typeof ( Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider ) )]
    public class BankverbindungZvk : Bankverbindung, INotifyPropertyChanged, ICloneable, IEditableObject, IDeleteableObject
    {
        private byte zvkKennungField;

        private bool zvkKennungFieldSpecified;

        private byte kennzeichen_AAVField;

        private bool kennzeichen_AAVFieldSpecified;

        #region Serialisierbare Member

        [DataelementAttribute ( 2633, "Torderel.Inst.Contract.V1_0" )]
        [TypeConverterAttribute ( typeof ( Torderel.Framework.Dataelements.DataelementValueTypeConverter ) )]
        [SddFieldInfoAttribute ( Style = SddFieldStyleEnum.Element, ShortHandExpression = "ZVK_K", DeId = "2633", Description = "Datenelement 2633" )]
        public byte ZvkKennung
        {
            get
            {
                return this.zvkKennungField;
            }
            set
            {
                if ( value != ZvkKennung )
                {
                    ManageObjectState ( AktionArt.Aendern, false );
                    this.zvkKennungField = value;
                    NotifyPropertyChanged ( "ZvkKennung" );
                }
                this.ZvkKennungSpecified = true;
            }
        }

        [XmlIgnoreAttribute ( )]
        public bool ZvkKennungSpecified
        {
            get
            {
                return this.zvkKennungFieldSpecified;
            }
            set
            {
                this.zvkKennungFieldSpecified = value;
            }
        }

        [DataelementAttribute ( 2690, "Torderel.Inst.Contract.V1_0" )]
        [TypeConverterAttribute ( typeof ( Torderel.Framework.Dataelements.DataelementValueTypeConverter ) )]
        [SddFieldInfoAttribute ( Style = SddFieldStyleEnum.Element, ShortHandExpression = "KENNZEICHEN_BOO", DeId = "2690", Description = "Datenelement 2690" )]
        public byte Kennzeichen_AAV
        {
            get
            {
                return this.kennzeichen_AAVField;
            }
            set
            {
                if ( value != Kennzeichen_AAV )
                {
                    ManageObjectState ( AktionArt.Aendern, false );
                    this.kennzeichen_AAVField = value;
                    NotifyPropertyChanged ( "Kennzeichen_AAV" );
                }
                this.Kennzeichen_AAVSpecified = true;
            }
        }

        [XmlIgnoreAttribute ( )]
        public bool Kennzeichen_AAVSpecified
        {
            get
            {
                return this.kennzeichen_AAVFieldSpecified;
            }
            set
            {
                this.kennzeichen_AAVFieldSpecified = value;
            }
        }
        #endregion // Serialisierbare Member

        #region Nicht-Serialisierbare Member

        [XmlIgnoreAttribute ( )]
        [BrowsableAttribute ( false )]
        public override Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent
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
        #endregion // Nicht-Serialisierbare Member

        #region Customer Code

        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList> ( );

        #region PropertyChanged

        /// <summary>
        /// Benachrichtigt dass Feld gewechselt hat.
        /// </summary>
        /// <param name="info">Bezeichnung des Feldes.</param>
        public override void NotifyPropertyChanged ( string info )
        {
            base.NotifyPropertyChanged ( info );
        }
        #endregion // PropertyChanged

        #region Collection
        /// <summary>
        /// Gets a Collection by key, consult <see cref="IDataObject"/>.
        /// </summary>
        /// <param name="key">Key to get the Collection.</param>
        /// <returns>Collection</returns>
        public override System.Collections.IList GetCollection ( string key )
        {
            return Torderel.Sdd.BusinessCore.Interfaces.SddHelper.GetCollection ( this, collectionDictionary, key );
        }

        /// <summary>
        /// Adds a Collection by key, consult <see cref="IDataObject"/>.
        /// </summary>
        /// <param name="key">Key to get the Collection.</param>
        /// <param name="collection">Collection</param>
        public override void AddCollection ( string key, System.Collections.IList collection )
        {
            if ( !collectionDictionary.ContainsKey ( key ) )
            {
                collectionDictionary.Add ( key, collection );
            }
        }
        #endregion // Collection

        #region Clone, Edit
        private Torderel.Inst.Contract.V1_0.BankverbindungZvk _clone = null;
        private AktionTyp _action = null;

        /// <summary>
        /// Cloned das Objekt serverseitig durch Serialisierung und Deserialisierung.
        /// </summary>
        /// <returns>Clon vom Typ <see cref="System.Object"/>
        /// Wird in der Regel gecastet mit 'as'.</returns>
        public override object Clone ( )
        {
            if ( _clone == null )
                return Torderel.Sdd.BusinessCore.Interfaces.SddHelper.Clone ( this );
            else return _clone;
        }

        /// <summary>
        /// Für XML - Dokumente reicht dieser Mechanismus vollkommen aus. Es simuliert den schon in VB 6.0 bekannten Editiermodus.
        /// </summary> 
        public override void BeginEdit ( )
        {
            if ( _clone == null )
            {
                _clone = (Torderel.Inst.Contract.V1_0.BankverbindungZvk)this.Clone ( );
                _action = Torderel.Sdd.BusinessCore.Interfaces.SddHelper.GetAction ( this );
                if ( _action != null )
                {
                    _action = (AktionTyp)_action.Clone ( );
                }
            }
        }

        /// <summary>
        /// Beendet das Editieren.
        /// </summary>
        public override void EndEdit ( )
        {
            _clone = null;
            _action = null;
        }

        /// <summary>
        /// Bricht das Editieren ab und setzt Änderungen soweit möglich zurück auf den Stand vom BeginEdit.
        /// </summary>
        public override void CancelEdit ( )
        {
            Torderel.Sdd.BusinessCore.Interfaces.SddHelper.Copy ( _clone, this );
            _clone = null;
            ManageObjectState ( AktionArt.Aendern, true );
            if ( _action != null )
            {
                if ( _action.Typ == AktionArt.Aendern )
                {
                    ( (AktionTypCollection)GetCollection ( typeof ( AktionTyp ).ToString ( ) ) ).Add ( _action );
                }
                _action = null;
            }
        }
        #endregion // Clone, Edit

        /// <summary>
        /// Diese Methode prüft das Objekt und verwaltet den <see cref="Torderel.Sdd.BusinessCore.Interfaces.DataObjects.Aktion"/>.
        /// </summary>
        /// <param name="typ"><see cref="Torderel.Sdd.BusinessCore.Interfaces.AktionArt"/>.</param>
        /// <param name="undo"><see langword="true"/> rückgängig machen, <see langword="false"/>, tun.</param>
        public override void ManageObjectState ( AktionArt typ, bool undo )
        {
            Torderel.Sdd.BusinessCore.Interfaces.SddHelper.SetAction ( typ, undo, this );
        }

        /// <summary>
        /// Generische delete methode
        /// </summary>
        public override void Delete ( )
        {
            System.Collections.IList collection = ( this.GetCollection ( "Torderel.Inst.Contract.V1_0.BankverbindungZvk" ) );
            if ( collection != null )
                collection.Remove ( this );
        }

        #endregion // Customer Code
    }
}

namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2
{
    using Torderel.Framework.Dataelements;
    using Torderel.Framework.Validation;
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
    using System;
    using System.CodeDom.Compiler;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml.Serialization;

    
    /// <summary>
    /// Kontodaten eines Finanzkontos.
    /// </summary>
    [DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [Serializable()]
    [XmlSerializerAssemblyAttribute()]
    [XmlTypeAttribute(Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.BankkontoTyp")]
    [ValidationKey("Torderel.PFT.DataModelSdd.Contract.Core.BankkontoTyp")]
    [TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
    public class BankkontoTyp : IDataObject, INotifyPropertyChanged, ICloneable, IEditableObject, IDeleteableObject
    {
        
        private string kontonummerField;
        
        private string iBANField;
        
        private byte iBANkorrektField;
        
        private string notizField;
        
        private string bezeichnungField;
        
        private System.Nullable<System.DateTime> datumVonField;
        
        private bool datumVonFieldSpecified;
        
        private System.Nullable<System.DateTime> datumBisField;
        
        private bool datumBisFieldSpecified;
        
        private BankkontoTypZusatzdaten zusatzdatenField;
        
        private BankkontoTypZinssaetze zinssaetzeField;
        
        private BankkontoTypBank bankField;
        
        private HistorieBankkonto historieField;
        
        private System.Guid idField;
        
        private System.DateTime aenderungsTimestampField;
        
        private bool aenderungsTimestampFieldSpecified;

        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();

        private IDataObject _parent;

        public BankkontoTyp()
        {
            this.iBANkorrektField = ((byte)(0));
        }
        
        /// <summary>
        /// Kontonummer des Finanzkontos
        /// </summary>
        /// <remarks>
        /// Offset:0
        /// </remarks>
        [SddFieldInfoAttribute(Style = SddFieldStyleEnum.Value, DeId = "2125", Description = "Datenelement 2125", ShortHandExpression = "BKKTOINT")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [DataelementAttribute(2125, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [XmlElementAttribute(IsNullable=true)]
        public string Kontonummer
        {
            get
            {
                return this.kontonummerField;
            }
            set
            {
                if ((value != Kontonummer))
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.kontonummerField = value;
                    NotifyPropertyChanged("Kontonummer");
                }
            }
        }
        
        /// <summary>
        /// International Bank Account Number laut ISO 13616
        /// </summary>
        /// <remarks>
        /// Offset:1
        /// </remarks>
        [SddFieldInfoAttribute(Style = SddFieldStyleEnum.Value, DeId = "2126", Description = "Datenelement 2126", ShortHandExpression = "IBAN")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [DataelementAttribute(2126, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [XmlElementAttribute(IsNullable=true)]
        public string IBAN
        {
            get
            {
                return this.iBANField;
            }
            set
            {
                if ((value != IBAN))
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.iBANField = value;
                    NotifyPropertyChanged("IBAN");
                }
            }
        }
        
        /// <summary>
        /// Kennzeichnung eines IBAN-Eintrags als Korrekt vom Finanzamt.
        /// </summary>
        /// <remarks>
        /// Offset:2
        /// </remarks>
        [SddFieldInfoAttribute(Style = SddFieldStyleEnum.Value, DeId = "2328", Description = "Datenelement 2328", ShortHandExpression = "BOOL")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [DataelementAttribute(2328, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        public byte IBANkorrekt
        {
            get
            {
                return this.iBANkorrektField;
            }
            set
            {
                if ((value != IBANkorrekt))
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.iBANkorrektField = value;
                    NotifyPropertyChanged("IBANkorrekt");
                }
            }
        }
        
        /// <summary>
        /// Anhangsfeld für Bemerkungen ohne Zeilenumbrüche
        /// </summary>
        /// <remarks>
        /// Offset:3
        /// </remarks>
        [SddFieldInfoAttribute(Style = SddFieldStyleEnum.Value, DeId = "476", Description = "Datenelement 476", ShortHandExpression = "BEM40")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [DataelementAttribute(476, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [XmlElementAttribute(IsNullable=true)]
        public string Notiz
        {
            get
            {
                return this.notizField;
            }
            set
            {
                if ((value != Notiz))
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.notizField = value;
                    NotifyPropertyChanged("Notiz");
                }
            }
        }
        
        /// <summary>
        /// Bezeichnung eines Kontos
        /// </summary>
        /// <remarks>
        /// Offset:4
        /// </remarks>
        [SddFieldInfoAttribute(Style = SddFieldStyleEnum.Value, DeId = "2752", Description = "Datenelement 2752", ShortHandExpression = "KONTOBEZ")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [DataelementAttribute(2752, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [XmlElementAttribute(IsNullable=true)]
        public string Bezeichnung
        {
            get
            {
                return this.bezeichnungField;
            }
            set
            {
                if ((value != Bezeichnung))
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.bezeichnungField = value;
                    NotifyPropertyChanged("Bezeichnung");
                }
            }
        }
        
        /// <summary>
        /// Gültigkeit Von des Bankkontos. 
        /// </summary>
        /// <remarks>
        /// Offset:5
        /// </remarks>
        [SddFieldInfoAttribute(Style = SddFieldStyleEnum.Value, DeId = "12", Description = "Datenelement 12", ShortHandExpression = "DAT")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [DataelementAttribute(12, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> DatumVon
        {
            get
            {
                return this.datumVonField;
            }
            set
            {
                if ((value != DatumVon))
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.datumVonField = value;
                    NotifyPropertyChanged("DatumVon");
                }

                DatumVonSpecified = true;
            }
        }


        [XmlIgnore()]
        public bool DatumVonSpecified
        {
            get
            {
                return this.datumVonFieldSpecified;
            }
            set
            {
                this.datumVonFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Gültigkeit Bis des Bankkontos
        /// </summary>
        /// <remarks>
        /// Offset:6
        /// </remarks>
        [SddFieldInfoAttribute(Style = SddFieldStyleEnum.Value, DeId = "12", Description = "Datenelement 12", ShortHandExpression = "DAT")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [DataelementAttribute(12, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [XmlElementAttribute(DataType="date", IsNullable=true)]
        public System.Nullable<System.DateTime> DatumBis
        {
            get
            {
                return this.datumBisField;
            }
            set
            {
                if ((value != DatumBis))
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.datumBisField = value;
                    NotifyPropertyChanged("DatumBis");
                }

                DatumBisSpecified = true;
            }
        }


        [XmlIgnore()]
        public bool DatumBisSpecified
        {
            get
            {
                return this.datumBisFieldSpecified;
            }
            set
            {
                this.datumBisFieldSpecified = value;
            }
        }
        
        /// <summary>
        /// Konto-Zusatzdaten
        /// </summary>
        public BankkontoTypZusatzdaten Zusatzdaten
        {
            get
            {
                return this.zusatzdatenField;
            }
            set
            {
                this.zusatzdatenField = value;
                    if ((value != null))
                    {
                        ManageObjectState(AktionArt.Aendern, false);
                        value.Parent = this;
                    }
            }
        }
        
        /// <summary>
        /// Zinssätze des Finanzkontos
        /// </summary>
        public BankkontoTypZinssaetze Zinssaetze
        {
            get
            {
                return this.zinssaetzeField;
            }
            set
            {
                this.zinssaetzeField = value;
                    if ((value != null))
                    {
                        ManageObjectState(AktionArt.Aendern, false);
                        value.Parent = this;
                    }
            }
        }
        
        /// <summary>
        /// Angaben zum Kreditinstitut, bei dem das Konto geführt wird.
        /// </summary>
        public BankkontoTypBank Bank
        {
            get
            {
                return this.bankField;
            }
            set
            {
                this.bankField = value;
                    if ((value != null))
                    {
                        ManageObjectState(AktionArt.Aendern, false);
                        value.Parent = this;
                    }
            }
        }
        
        /// <summary>
        /// Historiendaten des letzten Imports
        /// </summary>
        public HistorieBankkonto Historie
        {
            get
            {
                return this.historieField;
            }
            set
            {
                this.historieField = value;
                    if ((value != null))
                    {
                        ManageObjectState(AktionArt.Aendern, false);
                        value.Parent = this;
                    }
            }
        }

        [Browsable(false)]
        [XmlIgnoreAttribute()]
        public bool IDSpecified
        {
            get {
                return ( this.ID != System.Guid.Empty);
            }
            set {
                
            }
        }
        
        /// <summary>
        /// interne Kontonummer
        /// </summary>
        /// <remarks>
        /// Offset:0
        /// </remarks>
        [SddFieldInfoAttribute(Style = SddFieldStyleEnum.Attribute, DeId = "2358", Description = "Datenelement 2358", ShortHandExpression = "GUID")]
        [DataelementAttribute(2358, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
      
        [XmlAttributeAttribute()]
        public System.Guid ID
        {
            get
            {
                return this.idField;
            }
            set
            {
                if ((value != ID))
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.idField = value;
                    NotifyPropertyChanged("ID");
                }

                IDSpecified = true;
            }
        }
        
        /// <summary>
        /// Timestamp der letzten Änderung/Erstellung
        /// </summary>
        /// <remarks>
        /// Offset:1
        /// </remarks>
        [SddFieldInfoAttribute(Style = SddFieldStyleEnum.Value, DeId = "692", Description = "Datenelement 692", ShortHandExpression = "TIME_S")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        [DataelementAttribute(692, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [XmlAttributeAttribute()]
        public System.DateTime AenderungsTimestamp
        {
            get
            {
                return this.aenderungsTimestampField;
            }
            set
            {
                if ((value != AenderungsTimestamp))
                {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.aenderungsTimestampField = value;
                    NotifyPropertyChanged("AenderungsTimestamp");
                }

                AenderungsTimestampSpecified = true;
            }
        }


        [XmlIgnore()]
        public bool AenderungsTimestampSpecified
        {
            get
            {
                return this.aenderungsTimestampFieldSpecified;
            }
            set
            {
                this.aenderungsTimestampFieldSpecified = value;
            }
        }

        [XmlIgnoreAttribute()]
        [Browsable(false)]
        public virtual IDataObject Parent
        {
            get
            {
                return this._parent;
            }
            set
            {
                this._parent = value;
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        public virtual IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }

        public virtual void AddCollection(string key, IList collection)
        {
            if (!collectionDictionary.ContainsKey(key))
            {
                collectionDictionary.Add(key, collection);
            }
        }

        public virtual void NotifyPropertyChanged(string info)
        {
            if (this.PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        
        private BankkontoTyp _clone;

        public virtual Object Clone()
        {
            return SddHelper.Clone(this);
        }

        public virtual void BeginEdit()
        {
            if (_clone == null)
                _clone = (BankkontoTyp) Clone();
        }

        public virtual void EndEdit()
        {
            _clone = null;
        }

        public virtual void CancelEdit()
        {
            SddHelper.Copy(_clone, this);
            _clone = null;
            ManageObjectState(AktionArt.Aendern, true);
        }

        public virtual void ManageObjectState(AktionArt typ, bool undo)
        {
            SddHelper.SetAction(typ, undo, this);
        }

        public virtual void Delete()
        {
            IList dataObjects = GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.BankkontoTyp");
            if (dataObjects != null)
                dataObjects.Remove(this);
        }
    }
}

namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2 {
    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    using Torderel.Framework.Validation;
    using Torderel.Framework.Dataelements;
    using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
    
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.sdd.example/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.FinanzamtsbeziehungTyp")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(SddHyperTypeDescriptionProvider))]
    [ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.FinanzamtsbeziehungTyp")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class FinanzamtsbeziehungTyp : IDataObject, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, System.ComponentModel.IEditableObject, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject{
        
        private System.String steuernummerField;
        private System.String normierteSteuernummerField;
        private System.String gepruefteSteuernummerField;
        private System.String referatsnummerField;
        private System.String notizField;
        private System.Nullable<System.DateTime> datumVonField;
        private bool datumVonFieldSpecified;
        private System.Nullable<System.DateTime> datumBisField;
        private bool datumBisFieldSpecified;
        private FinanzamtsbeziehungTypVerwendungszweckCollection verwendungszweckeField;
        private FinanzamtsbeziehungTypFinanzamt finanzamtField;
        private System.Guid idField;
        private uint reihenfolgeField;
        private System.DateTime aenderungsTimestampField;
        private bool aenderungsTimestampFieldSpecified;
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfo(Style=SddFieldStyleEnum.ReadWrite, ShortHandExpression="STEUERNR", DeId="261", Description="Datenelement 261")]
        [Dataelement(261, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.String Steuernummer {
            get {
                return this.steuernummerField;
            }
            set {
				if(value != this.Steuernummer ) {
				ManageObjectState(AktionArt.Aendern, false);
    this.steuernummerField = value;
                this.NotifyPropertyChanged("Steuernummer");
				}
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfo(Style=SddFieldStyleEnum.ReadWrite, ShortHandExpression="STEUERNR", DeId="261", Description="Datenelement 261")]
        [Dataelement(261, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.String NormierteSteuernummer {
            get {
                return this.normierteSteuernummerField;
            }
            set {
				if(value != this.NormierteSteuernummer ) {
				ManageObjectState(AktionArt.Aendern, false);
    this.normierteSteuernummerField = value;
                this.NotifyPropertyChanged("NormierteSteuernummer");
				}
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfo(Style=SddFieldStyleEnum.ReadWrite, ShortHandExpression="STEUERNR_DE", DeId="2713", Description="Datenelement 2713")]
        [Dataelement(2713, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.String GepruefteSteuernummer {
            get {
                return this.gepruefteSteuernummerField;
            }
            set {
				if(value != this.GepruefteSteuernummer ) {
				ManageObjectState(AktionArt.Aendern, false);
    this.gepruefteSteuernummerField = value;
                this.NotifyPropertyChanged("GepruefteSteuernummer");
				}
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfo(Style=SddFieldStyleEnum.ReadWrite, ShortHandExpression="REFERAT_AT", DeId="2758", Description="Datenelement 2758")]
        [Dataelement(2758, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.String Referatsnummer {
            get {
                return this.referatsnummerField;
            }
            set {
				if(value != this.Referatsnummer ) {
				ManageObjectState(AktionArt.Aendern, false);
    this.referatsnummerField = value;
                this.NotifyPropertyChanged("Referatsnummer");
				}
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [SddFieldInfo(Style=SddFieldStyleEnum.ReadWrite, ShortHandExpression="BEM40", DeId="476", Description="Datenelement 476")]
        [Dataelement(476, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.String Notiz {
            get {
                return this.notizField;
            }
            set {
				if(value != this.Notiz ) {
				ManageObjectState(AktionArt.Aendern, false);
    this.notizField = value;
                this.NotifyPropertyChanged("Notiz");
				}
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        [SddFieldInfo(Style=SddFieldStyleEnum.ReadWrite, ShortHandExpression="DAT", DeId="12", Description="Datenelement 12")]
        [Dataelement(12, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.Nullable<System.DateTime> DatumVon {
            get {
                return this.datumVonField;
            }
            set {
				if(value != this.DatumVon ) {
				ManageObjectState(AktionArt.Aendern, false);
    this.datumVonField = value;
                this.NotifyPropertyChanged("DatumVon");
				}
                this.DatumVonSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumVonSpecified {
            get {
                return this.datumVonFieldSpecified;
            }
            set {
                this.datumVonFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        [SddFieldInfo(Style=SddFieldStyleEnum.ReadWrite, ShortHandExpression="DAT", DeId="12", Description="Datenelement 12")]
        [Dataelement(12, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.Nullable<System.DateTime> DatumBis {
            get {
                return this.datumBisField;
            }
            set {
				if(value != this.DatumBis ) {
				ManageObjectState(AktionArt.Aendern, false);
    this.datumBisField = value;
                this.NotifyPropertyChanged("DatumBis");
				}
                this.DatumBisSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumBisSpecified {
            get {
                return this.datumBisFieldSpecified;
            }
            set {
                this.datumBisFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Verwendungszweck", IsNullable=false)]
        public FinanzamtsbeziehungTypVerwendungszweckCollection Verwendungszwecke {
            get {
                return this.verwendungszweckeField;
            }
            set {
                this.verwendungszweckeField = value;
                if (value != null) {
				ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        public FinanzamtsbeziehungTypFinanzamt Finanzamt {
            get {
                return this.finanzamtField;
            }
            set {
                this.finanzamtField = value;
                if (value != null) {
				ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfo(Style=SddFieldStyleEnum.Key, ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358")]
        [Dataelement(2358, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        public System.Guid ID {
            get {
                return this.idField;
            }
            set {
				if(value != this.ID ) {
				ManageObjectState(AktionArt.Aendern, false);
    this.idField = value;
                this.NotifyPropertyChanged("ID");
				}
                this.IDSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		[Browsable(false)]
        public bool IDSpecified {
            get {
				return (this.ID != System.Guid.Empty);
            }
            set {
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfo(Style=SddFieldStyleEnum.Key, ShortHandExpression="IDNR", DeId="243", Description="Datenelement 243")]
        [Dataelement(243, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public uint Reihenfolge {
            get {
                return this.reihenfolgeField;
            }
            set {
				if(value != this.Reihenfolge ) {
				ManageObjectState(AktionArt.Aendern, false);
    this.reihenfolgeField = value;
                this.NotifyPropertyChanged("Reihenfolge");
				}
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        [SddFieldInfo(Style=SddFieldStyleEnum.ReadWrite, ShortHandExpression="TIME_S", DeId="692", Description="Datenelement 692")]
        [Dataelement(692, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        public System.DateTime AenderungsTimestamp {
            get {
                return this.aenderungsTimestampField;
            }
            set {
				if(value != this.AenderungsTimestamp ) {
				ManageObjectState(AktionArt.Aendern, false);
    this.aenderungsTimestampField = value;
                this.NotifyPropertyChanged("AenderungsTimestamp");
				}
                this.AenderungsTimestampSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AenderungsTimestampSpecified {
            get {
                return this.aenderungsTimestampFieldSpecified;
            }
            set {
                this.aenderungsTimestampFieldSpecified = value;
            }
        }

        private FinanzamtsbeziehungTyp _clone;
        
        [XmlIgnore]
        [Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get { return _parent; }
            set { _parent = value; }
        }
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();

#pragma warning disable 67
        public event PropertyChangedEventHandler PropertyChanged;
#pragma warning restore 67

        
        /// <summary>
		/// Gibt eine Sammlung aus einer anderen Typinformation zurück.
		/// </summary>
		/// <param name="key">Der Typ der Sammlung.</param>
		public virtual System.Collections.IList GetCollection(string key) 
		{
			return SddHelper.GetCollection(this, this.collectionDictionary, key);
		}

		/// <summary>
		/// Fügt eine Sammlung für einen anderen Typ hinzu.
		/// </summary>
		/// <param name="key">Der Typ der Sammlung.</param>
		/// <param name="collection">Die Datentypsammlung.</param>
		public virtual void AddCollection(string key, System.Collections.IList collection)
		{
			if (!collectionDictionary.ContainsKey(key))
			{
				collectionDictionary.Add(key, collection);
			}
		}


        /// <summary>
		/// Löst die Ereignisdefinition für die Änderung einer Eigenschaft aus.
		/// </summary>
		/// <param name="info">Der Name der Eigenschaft.</param> 
		public virtual void NotifyPropertyChanged (string info)
		{
			if (this.PropertyChanged != null)
			{
				PropertyChanged( this, new PropertyChangedEventArgs(info));
			}
		}

        /// <summary>
		/// Erstellt ein Klon.
		/// </summary>
		public virtual object Clone()
		{
			return SddHelper.Clone(this);
		}

		/// <summary>
		/// Beginnt eine Bearbeitung.
		/// </summary>
		public virtual void BeginEdit()
		{
			if (_clone == null) 
			{
				this._clone = (FinanzamtsbeziehungTyp)Clone();	
			}
		}

        /// <summary>
		/// Beendet eine Bearbeitung.
		/// </summary>
		public virtual void EndEdit()
		{
			this._clone = null;
		}

		/// <summary>
		/// Bricht die Bearbeitung ab.
		/// </summary>
		public virtual void CancelEdit()
		{
			SddHelper.Copy(this._clone, this);
			this._clone = null;
			ManageObjectState(AktionArt.Aendern, true);
		}

		public virtual void ManageObjectState(AktionArt typ, bool undo)
		{
			SddHelper.SetAction(typ, undo, this);
		}

		public virtual void Delete()
		{
   			System.Collections.IList ownCollection = GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.FinanzamtsbeziehungTyp");
			if(ownCollection != null) ownCollection.Remove(this);
		}
	}

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.sdd.example/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.FinanzamtsbeziehungTypVerwendu" +
        "ngszweck")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(SddHyperTypeDescriptionProvider))]
    [ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.FinanzamtsbeziehungTypVerwendungszweck")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class FinanzamtsbeziehungTypVerwendungszweck : IDataObject, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, System.ComponentModel.IEditableObject, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject{
        
        private System.Nullable<System.DateTime> datumVonField;
        private bool datumVonFieldSpecified;
        private System.Nullable<System.DateTime> datumBisField;
        private bool datumBisFieldSpecified;
        private System.Guid idField;
        private byte artField;
        private System.DateTime aenderungsTimestampField;
        private bool aenderungsTimestampFieldSpecified;
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        [SddFieldInfo(Style=SddFieldStyleEnum.ReadWrite, ShortHandExpression="DAT", DeId="12", Description="Datenelement 12")]
        [Dataelement(12, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.Nullable<System.DateTime> DatumVon {
            get {
                return this.datumVonField;
            }
            set {
				if(value != this.DatumVon ) {
				ManageObjectState(AktionArt.Aendern, false);
    this.datumVonField = value;
                this.NotifyPropertyChanged("DatumVon");
				}
                this.DatumVonSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumVonSpecified {
            get {
                return this.datumVonFieldSpecified;
            }
            set {
                this.datumVonFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        [SddFieldInfo(Style=SddFieldStyleEnum.ReadWrite, ShortHandExpression="DAT", DeId="12", Description="Datenelement 12")]
        [Dataelement(12, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.Nullable<System.DateTime> DatumBis {
            get {
                return this.datumBisField;
            }
            set {
				if(value != this.DatumBis ) {
				ManageObjectState(AktionArt.Aendern, false);
    this.datumBisField = value;
                this.NotifyPropertyChanged("DatumBis");
				}
                this.DatumBisSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumBisSpecified {
            get {
                return this.datumBisFieldSpecified;
            }
            set {
                this.datumBisFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfo(Style=SddFieldStyleEnum.Key, ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358")]
        [Dataelement(2358, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        public System.Guid ID {
            get {
                return this.idField;
            }
            set {
				if(value != this.ID ) {
				ManageObjectState(AktionArt.Aendern, false);
    this.idField = value;
                this.NotifyPropertyChanged("ID");
				}
                this.IDSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		[Browsable(false)]
        public bool IDSpecified {
            get {
				return (this.ID != System.Guid.Empty);
            }
            set {
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfo(Style=SddFieldStyleEnum.Key, ShortHandExpression="VERWFIN", DeId="2767", Description="Datenelement 2767")]
        [Dataelement(2767, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte Art {
            get {
                return this.artField;
            }
            set {
				if(value != this.Art ) {
				ManageObjectState(AktionArt.Aendern, false);
    this.artField = value;
                this.NotifyPropertyChanged("Art");
				}
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        [SddFieldInfo(Style=SddFieldStyleEnum.ReadWrite, ShortHandExpression="TIME_S", DeId="692", Description="Datenelement 692")]
        [Dataelement(692, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        public System.DateTime AenderungsTimestamp {
            get {
                return this.aenderungsTimestampField;
            }
            set {
				if(value != this.AenderungsTimestamp ) {
				ManageObjectState(AktionArt.Aendern, false);
    this.aenderungsTimestampField = value;
                this.NotifyPropertyChanged("AenderungsTimestamp");
				}
                this.AenderungsTimestampSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AenderungsTimestampSpecified {
            get {
                return this.aenderungsTimestampFieldSpecified;
            }
            set {
                this.aenderungsTimestampFieldSpecified = value;
            }
        }

        private FinanzamtsbeziehungTypVerwendungszweck _clone;
        
        [XmlIgnore]
        [Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get { return _parent; }
            set { _parent = value; }
        }
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();

#pragma warning disable 67
        public event PropertyChangedEventHandler PropertyChanged;
#pragma warning restore 67

        
        /// <summary>
		/// Gibt eine Sammlung aus einer anderen Typinformation zurück.
		/// </summary>
		/// <param name="key">Der Typ der Sammlung.</param>
		public virtual System.Collections.IList GetCollection(string key) 
		{
			return SddHelper.GetCollection(this, this.collectionDictionary, key);
		}

		/// <summary>
		/// Fügt eine Sammlung für einen anderen Typ hinzu.
		/// </summary>
		/// <param name="key">Der Typ der Sammlung.</param>
		/// <param name="collection">Die Datentypsammlung.</param>
		public virtual void AddCollection(string key, System.Collections.IList collection)
		{
			if (!collectionDictionary.ContainsKey(key))
			{
				collectionDictionary.Add(key, collection);
			}
		}


        /// <summary>
		/// Löst die Ereignisdefinition für die Änderung einer Eigenschaft aus.
		/// </summary>
		/// <param name="info">Der Name der Eigenschaft.</param> 
		public virtual void NotifyPropertyChanged (string info)
		{
			if (this.PropertyChanged != null)
			{
				PropertyChanged( this, new PropertyChangedEventArgs(info));
			}
		}

        /// <summary>
		/// Erstellt ein Klon.
		/// </summary>
		public virtual object Clone()
		{
			return SddHelper.Clone(this);
		}

		/// <summary>
		/// Beginnt eine Bearbeitung.
		/// </summary>
		public virtual void BeginEdit()
		{
			if (_clone == null) 
			{
				this._clone = (FinanzamtsbeziehungTypVerwendungszweck)Clone();	
			}
		}

        /// <summary>
		/// Beendet eine Bearbeitung.
		/// </summary>
		public virtual void EndEdit()
		{
			this._clone = null;
		}

		/// <summary>
		/// Bricht die Bearbeitung ab.
		/// </summary>
		public virtual void CancelEdit()
		{
			SddHelper.Copy(this._clone, this);
			this._clone = null;
			ManageObjectState(AktionArt.Aendern, true);
		}

		public virtual void ManageObjectState(AktionArt typ, bool undo)
		{
			SddHelper.SetAction(typ, undo, this);
		}

		public virtual void Delete()
		{
   			System.Collections.IList ownCollection = GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.FinanzamtsbeziehungTypVerwendungszweck");
			if(ownCollection != null) ownCollection.Remove(this);
		}
	}

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.sdd.example/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.FinanzamtsbeziehungTypFinanzamt" +
        "")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(SddHyperTypeDescriptionProvider))]
    [ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.FinanzamtsbeziehungTypFinanzamt")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class FinanzamtsbeziehungTypFinanzamt : IDataObject, System.ComponentModel.INotifyPropertyChanged{
        
        private System.Guid idField;
        private System.Guid bankkontoIDField;
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfo(Style=SddFieldStyleEnum.Key, ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358")]
        [Dataelement(2358, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        public System.Guid ID {
            get {
                return this.idField;
            }
            set {
				if(value != this.ID ) {
				ManageObjectState(AktionArt.Aendern, false);
    this.idField = value;
                this.NotifyPropertyChanged("ID");
				}
                this.IDSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		[Browsable(false)]
        public bool IDSpecified {
            get {
				return (this.ID != System.Guid.Empty);
            }
            set {
            }
        }
        
        [XmlIgnore]
		public bool IsFinanzamtDefined {
		    get { return (this.ID != System.Guid.Empty); }
		}
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [SddFieldInfo(Style=SddFieldStyleEnum.ReadWrite, ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358")]
        [Dataelement(2358, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        public System.Guid BankkontoID {
            get {
                return this.bankkontoIDField;
            }
            set {
				if(value != this.BankkontoID ) {
				ManageObjectState(AktionArt.Aendern, false);
    this.bankkontoIDField = value;
                this.NotifyPropertyChanged("BankkontoID");
				}
                this.BankkontoIDSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
		[Browsable(false)]
        public bool BankkontoIDSpecified {
            get {
				return (this.BankkontoID != System.Guid.Empty);
            }
            set {
            }
        }
        
        [XmlIgnore]
		public bool IsInstitutionsBankkontoDefined {
		    get { return (this.BankkontoID != System.Guid.Empty); }
		}
        [XmlIgnore]
        [Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get { return _parent; }
            set { _parent = value; }
        }
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();

        public event PropertyChangedEventHandler PropertyChanged;

		
		public FinanzamtTyp GetFinanzamtByID()
		{
			if (ID == System.Guid.Empty ) 
			{
				return null;
			}
			else
			{
			    if (Parent == null) return null;
			    return ((Torderel.PFT.DataModelSdd.Contract.Core.V1_2.FinanzamtTypCollection)Parent.GetCollection(@"Torderel.PFT.DataModelSdd.Contract.Core.V1_2.FinanzamtTyp")).GetByID(ID);
			}
		}
		
		public InstitutionsBankkontoTyp GetInstitutionsBankkontoByBankkontoID()
		{
			if (BankkontoID == System.Guid.Empty ) 
			{
				return null;
			}
			else
			{
			    if (Parent == null) return null;
			    return ((Torderel.PFT.DataModelSdd.Contract.Core.V1_2.InstitutionsBankkontoTypCollection)Parent.GetCollection(@"Torderel.PFT.DataModelSdd.Contract.Core.V1_2.InstitutionsBankkontoTyp")).GetByID(BankkontoID);
			}
		}
		
        

		/// <summary>
		/// Gibt eine Sammlung aus einer anderen Typinformation zurück.
		/// </summary>
		/// <param name="key">Der Typ der Sammlung.</param>
		public virtual System.Collections.IList GetCollection(string key) 
		{
			return SddHelper.GetCollection(this, this.collectionDictionary, key);
		}

		/// <summary>
		/// Fügt eine Sammlung für einen anderen Typ hinzu.
		/// </summary>
		/// <param name="key">Der Typ der Sammlung.</param>
		/// <param name="collection">Die Datentypsammlung.</param>
		public virtual void AddCollection(string key, System.Collections.IList collection)
		{
			if (!collectionDictionary.ContainsKey(key))
			{
				collectionDictionary.Add(key, collection);
			}
		}


        /// <summary>
		/// Löst die Ereignisdefinition für die Änderung einer Eigenschaft aus.
		/// </summary>
		/// <param name="info">Der Name der Eigenschaft.</param> 
		public virtual void NotifyPropertyChanged (string info)
		{
			if (this.PropertyChanged != null)
			{
				PropertyChanged( this, new PropertyChangedEventArgs(info));
			}
		}

		public virtual void ManageObjectState(AktionArt typ, bool undo)
		{
			SddHelper.SetAction(typ, undo, this);
		}

	}
}

namespace Torderel.Ixrenex.VVpro.ExternalComponents
{
	using System.Xml.Serialization;
	using System;
	using System.CodeDom.Compiler;
	using System.Collections;
	using System.ComponentModel;
	using System.Collections.Generic;
	using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;



	[GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
	[SerializableAttribute()]
	[XmlTypeAttribute(Namespace="http://xml.torderel.de/SDD/Browse/v01_2", TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseGeschaeftspartnerLieferant")]
	[DesignerCategory("code")]
	[TypeDescriptionProvider(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
	[XmlSerializerAssembly]
	public class BrowseGeschaeftspartnerLieferant : IDataObject, System.ComponentModel.INotifyPropertyChanged
	{
		private string nummerField;
		[Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Element, ShortHandExpression = @"KUNDENNR", DeId = "1675", Description = @"Datenelement 1675")]
		[Torderel.Framework.Dataelements.DataelementAttribute(1675,"Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
		public string Nummer 
		{
			get { 
                return this.nummerField; 
            }
			
			set { 
                if (value != this.Nummer)
                {
                	this.nummerField = value;
					NotifyPropertyChanged("Nummer");
                }
            }
		}

		private byte typField;
		private bool typFieldSpecified;
		[Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Element, ShortHandExpression = @"LIEFERANTTYP", DeId = "2772", Description = @"Datenelement 2772")]
		[Torderel.Framework.Dataelements.DataelementAttribute(2772,"Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
		public byte Typ 
		{
			get { 
                return this.typField; 
            }
			
			set { 
                if (value != this.Typ)
                {
                	this.typField = value;
					NotifyPropertyChanged("Typ");
                }
				
				this.TypSpecified=true; 
            }
		}
		[XmlIgnore]
		public bool TypSpecified 
		{
			get { 
                return this.typFieldSpecified; 
            }
			set { 
                this.typFieldSpecified = value; 
            }
		}

		private string fremdKundennummerField;
		[XmlElement(IsNullable=true)]
		[Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.ElementNil, ShortHandExpression = @"KUNDENNR", DeId = "1675", Description = @"Datenelement 1675")]
		[Torderel.Framework.Dataelements.DataelementAttribute(1675,"Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
		public string FremdKundennummer 
		{
			get { 
                return this.fremdKundennummerField; 
            }
			
			set { 
                if (value != this.FremdKundennummer)
                {
                	this.fremdKundennummerField = value;
					NotifyPropertyChanged("FremdKundennummer");
                }
            }
		}

		private System.Nullable<uint> kreditorKontonummerField;
		[XmlElement(IsNullable=true)]
		[Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.ElementNil, ShortHandExpression = @"KONTONR", DeId = "262", Description = @"Datenelement 262")]
		[Torderel.Framework.Dataelements.DataelementAttribute(262,"Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
		public System.Nullable<uint> KreditorKontonummer 
		{
			get { 
                return this.kreditorKontonummerField; 
            }
			
			set { 
                if (value != this.KreditorKontonummer)
                {
                	this.kreditorKontonummerField = value;
					NotifyPropertyChanged("KreditorKontonummer");
                }
            }
		}

		private string notizField;
		[XmlElement(IsNullable=true)]
		[Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.ElementNil, ShortHandExpression = @"BEM255", DeId = "1022", Description = @"Datenelement 1022")]
		[Torderel.Framework.Dataelements.DataelementAttribute(1022,"Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
		public string Notiz 
		{
			get { 
                return this.notizField; 
            }
			
			set { 
                if (value != this.Notiz)
                {
                	this.notizField = value;
					NotifyPropertyChanged("Notiz");
                }
            }
		}

		private BrowseKontaktExtended kontaktField;
		public BrowseKontaktExtended Kontakt
		{
			get { 
                return this.kontaktField; 
            }
			set { 
                this.kontaktField = value;
				if (value != null)
				{
					value.Parent = this;
				}
            }
		}

		private System.Guid idField;
		[Browsable(false)]
		[XmlIgnore]
		public bool IDSpecified
		{
			get { return this.ID != System.Guid.Empty; }
			set {
			}
		}
		[XmlAttribute]
		[Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.ElementNil, ShortHandExpression = @"GUID", DeId = "2358", Description = @"Datenelement 2358")]
		[Torderel.Framework.Dataelements.DataelementAttribute(2358,"Torderel.VC.Contract.SddBrowse.V1_2")]
		public System.Guid ID 
		{
			get { 
                return this.idField; 
            }
			
			set { 
                if (value != this.ID)
                {
                	this.idField = value;
					NotifyPropertyChanged("ID");
                }
				
				this.IDSpecified=true; 
            }
		}

		private System.Guid firmenIDField;
		[Browsable(false)]
		[XmlIgnore]
		public bool FirmenIDSpecified
		{
			get { return this.FirmenID != System.Guid.Empty; }
			set {
			}
		}
		[XmlAttribute]
		[Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.ElementNil, ShortHandExpression = @"GUID", DeId = "2358", Description = @"Datenelement 2358")]
		[Torderel.Framework.Dataelements.DataelementAttribute(2358,"Torderel.VC.Contract.SddBrowse.V1_2")]
		public System.Guid FirmenID 
		{
			get { 
                return this.firmenIDField; 
            }
			
			set { 
                if (value != this.FirmenID)
                {
                	this.firmenIDField = value;
					NotifyPropertyChanged("FirmenID");
                }
				
				this.FirmenIDSpecified=true; 
            }
		}

		private byte statusField;
		[XmlAttribute]
		[Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.ElementNil, ShortHandExpression = @"MDTSTAT", DeId = "2024", Description = @"Datenelement 2024")]
		[Torderel.Framework.Dataelements.DataelementAttribute(2024,"Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
		public byte Status 
		{
			get { 
                return this.statusField; 
            }
			
			set { 
                if (value != this.Status)
                {
                	this.statusField = value;
					NotifyPropertyChanged("Status");
                }
            }
		}

		private System.DateTime aenderungsTimestampField;
		[XmlAttribute]
		[Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.ElementNil, ShortHandExpression = @"TIME_S", DeId = "692", Description = @"Datenelement 692")]
		[Torderel.Framework.Dataelements.DataelementAttribute(692,"Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
		public System.DateTime AenderungsTimestamp 
		{
			get { 
                return this.aenderungsTimestampField; 
            }
			
			set { 
                if (value != this.AenderungsTimestamp)
                {
                	this.aenderungsTimestampField = value;
					NotifyPropertyChanged("AenderungsTimestamp");
                }
            }
		}
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;

		

	    public event PropertyChangedEventHandler PropertyChanged;
        private Dictionary<string, IList> collectionDictionary = new Dictionary<string,IList>();
        
        [XmlIgnore]
        [Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent 
        { 
            get { return _parent; }
            set { _parent = value;}
        }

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
		    if (PropertyChanged != null)
		    {    
				PropertyChanged(this, new PropertyChangedEventArgs(info));
			}
		}
	}

	[GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
	[SerializableAttribute()]
	[XmlTypeAttribute(Namespace="http://xml.torderel.de/SDD/Browse/v01_2", TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseGeschaeftspartnerKunde")]
	[DesignerCategory("code")]
	[TypeDescriptionProvider(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
	[XmlSerializerAssembly]
	public class BrowseGeschaeftspartnerKunde : IDataObject, System.ComponentModel.INotifyPropertyChanged
	{
		private string nummerField;
		[Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Element, ShortHandExpression = @"KUNDENNR", DeId = "1675", Description = @"Datenelement 1675")]
		[Torderel.Framework.Dataelements.DataelementAttribute(1675,"Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
		public string Nummer 
		{
			get { 
                return this.nummerField; 
            }
			
			set { 
                if (value != this.Nummer)
                {
                	this.nummerField = value;
					NotifyPropertyChanged("Nummer");
                }
            }
		}

		private byte typField;
		private bool typFieldSpecified;
		[Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Element, ShortHandExpression = @"KUNDETYP", DeId = "2771", Description = @"Datenelement 2771")]
		[Torderel.Framework.Dataelements.DataelementAttribute(2771,"Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
		public byte Typ 
		{
			get { 
                return this.typField; 
            }
			
			set { 
                if (value != this.Typ)
                {
                	this.typField = value;
					NotifyPropertyChanged("Typ");
                }
				
				this.TypSpecified=true; 
            }
		}
		[XmlIgnore]
		public bool TypSpecified 
		{
			get { 
                return this.typFieldSpecified; 
            }
			set { 
                this.typFieldSpecified = value; 
            }
		}

		private string fremdLieferantnummerField;
		[XmlElement(IsNullable=true)]
		[Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.ElementNil, ShortHandExpression = @"KUNDENNR", DeId = "1675", Description = @"Datenelement 1675")]
		[Torderel.Framework.Dataelements.DataelementAttribute(1675,"Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
		public string FremdLieferantnummer 
		{
			get { 
                return this.fremdLieferantnummerField; 
            }
			
			set { 
                if (value != this.FremdLieferantnummer)
                {
                	this.fremdLieferantnummerField = value;
					NotifyPropertyChanged("FremdLieferantnummer");
                }
            }
		}

		private System.Nullable<uint> debitorKontonummerField;
		[XmlElement(IsNullable=true)]
		[Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.ElementNil, ShortHandExpression = @"KONTONR", DeId = "262", Description = @"Datenelement 262")]
		[Torderel.Framework.Dataelements.DataelementAttribute(262,"Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
		public System.Nullable<uint> DebitorKontonummer 
		{
			get { 
                return this.debitorKontonummerField; 
            }
			
			set { 
                if (value != this.DebitorKontonummer)
                {
                	this.debitorKontonummerField = value;
					NotifyPropertyChanged("DebitorKontonummer");
                }
            }
		}

		private string notizField;
		[XmlElement(IsNullable=true)]
		[Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.ElementNil, ShortHandExpression = @"BEM255", DeId = "1022", Description = @"Datenelement 1022")]
		[Torderel.Framework.Dataelements.DataelementAttribute(1022,"Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
		public string Notiz 
		{
			get { 
                return this.notizField; 
            }
			
			set { 
                if (value != this.Notiz)
                {
                	this.notizField = value;
					NotifyPropertyChanged("Notiz");
                }
            }
		}

		private BrowseKontaktExtended kontaktField;
		public BrowseKontaktExtended Kontakt
		{
			get { 
                return this.kontaktField; 
            }
			set { 
                this.kontaktField = value;
				if (value != null)
				{
					value.Parent = this;
				}
            }
		}

		private System.Guid idField;
		[Browsable(false)]
		[XmlIgnore]
		public bool IDSpecified
		{
			get { return this.ID != System.Guid.Empty; }
			set {
			}
		}
		[XmlAttribute]
		[Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.ElementNil, ShortHandExpression = @"GUID", DeId = "2358", Description = @"Datenelement 2358")]
		[Torderel.Framework.Dataelements.DataelementAttribute(2358,"Torderel.VC.Contract.SddBrowse.V1_2")]
		public System.Guid ID 
		{
			get { 
                return this.idField; 
            }
			
			set { 
                if (value != this.ID)
                {
                	this.idField = value;
					NotifyPropertyChanged("ID");
                }
				
				this.IDSpecified=true; 
            }
		}

		private System.Guid firmenIDField;
		[Browsable(false)]
		[XmlIgnore]
		public bool FirmenIDSpecified
		{
			get { return this.FirmenID != System.Guid.Empty; }
			set {
			}
		}
		[XmlAttribute]
		[Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.ElementNil, ShortHandExpression = @"GUID", DeId = "2358", Description = @"Datenelement 2358")]
		[Torderel.Framework.Dataelements.DataelementAttribute(2358,"Torderel.VC.Contract.SddBrowse.V1_2")]
		public System.Guid FirmenID 
		{
			get { 
                return this.firmenIDField; 
            }
			
			set { 
                if (value != this.FirmenID)
                {
                	this.firmenIDField = value;
					NotifyPropertyChanged("FirmenID");
                }
				
				this.FirmenIDSpecified=true; 
            }
		}

		private byte statusField;
		[XmlAttribute]
		[Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.ElementNil, ShortHandExpression = @"MDTSTAT", DeId = "2024", Description = @"Datenelement 2024")]
		[Torderel.Framework.Dataelements.DataelementAttribute(2024,"Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
		public byte Status 
		{
			get { 
                return this.statusField; 
            }
			
			set { 
                if (value != this.Status)
                {
                	this.statusField = value;
					NotifyPropertyChanged("Status");
                }
            }
		}

		private System.DateTime aenderungsTimestampField;
		[XmlAttribute]
		[Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style = Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.ElementNil, ShortHandExpression = @"TIME_S", DeId = "692", Description = @"Datenelement 692")]
		[Torderel.Framework.Dataelements.DataelementAttribute(692,"Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
		public System.DateTime AenderungsTimestamp 
		{
			get { 
                return this.aenderungsTimestampField; 
            }
			
			set { 
                if (value != this.AenderungsTimestamp)
                {
                	this.aenderungsTimestampField = value;
					NotifyPropertyChanged("AenderungsTimestamp");
                }
            }
		}
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;

		

	    public event PropertyChangedEventHandler PropertyChanged;
        private Dictionary<string, IList> collectionDictionary = new Dictionary<string,IList>();
        
        [XmlIgnore]
        [Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent 
        { 
            get { return _parent; }
            set { _parent = value;}
        }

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
		    if (PropertyChanged != null)
		    {    
				PropertyChanged(this, new PropertyChangedEventArgs(info));
			}
		}
	}
}

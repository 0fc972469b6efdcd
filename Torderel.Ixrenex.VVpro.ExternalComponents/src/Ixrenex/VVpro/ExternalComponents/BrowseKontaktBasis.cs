using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;

namespace Torderel.Ixrenex.VVpro.ExternalComponents
{
	[Serializable]
	[XmlInclude(typeof(BrowseKontaktInformation))]
	[XmlInclude(typeof(SchnellInformationenKontakt))]
	[XmlInclude(typeof(BrowseKontaktExtended))]
	[GeneratedCode("XsdGenerator", "1.1.0.1")]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://xml.torderel.de/SDD/Browse/v01_2", TypeName = "Torderel.VC.Contract.SddBrowse.V1_2.BrowseKontaktBasis")]
	[TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
    [XmlSerializerAssembly]	
	public class BrowseKontaktBasis : IDataObject, INotifyPropertyChanged
	{
		private string bezeichnungField;

		private string aliasnameField;

		private string kurznameField;

		private string anredeField;

		private string briefanredeField;

		private string grussformelField;

		private string notizField;

		private Guid idField;

		private byte typField;

		private byte statusField;

		private byte istEhekontaktField;

		private DateTime aenderungsTimestampField;

		private IDataObject _parent;

		private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();

		public BrowseKontaktBasis()
		{
			statusField = 1;
			istEhekontaktField = 0;
		}
		[SddFieldInfoAttribute(Style = SddFieldStyleEnum.KeyValue, ShortHandExpression = "NAME", DeId = "2750", Description = "Datenelement 2750")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2750, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Bezeichnung
		{
			get
			{
				return bezeichnungField;
			}
			set
			{
				if (value != Bezeichnung)
				{
					bezeichnungField = value;
					NotifyPropertyChanged("Bezeichnung");
				}
			}
		}
		[SddFieldInfoAttribute(Style = SddFieldStyleEnum.Normal, ShortHandExpression = "NAME", DeId = "2750", Description = "Datenelement 2750")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2750, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Aliasname
		{
			get
			{
				return aliasnameField;
			}
			set
			{
				if (value != Aliasname)
				{
					aliasnameField = value;
					NotifyPropertyChanged("Aliasname");
				}
			}
		}
		[SddFieldInfoAttribute(Style = SddFieldStyleEnum.Normal, ShortHandExpression = "MDTKURZB", DeId = "1044", Description = "Datenelement 1044")]
        [Torderel.Framework.Dataelements.DataelementAttribute(1044, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Kurzname
		{
			get
			{
				return kurznameField;
			}
			set
			{
				if (value != Kurzname)
				{
					kurznameField = value;
					NotifyPropertyChanged("Kurzname");
				}
			}
		}
		[SddFieldInfoAttribute(Style = SddFieldStyleEnum.Normal, ShortHandExpression = "ANREDEC", DeId = "1759", Description = "Datenelement 1759")]
        [Torderel.Framework.Dataelements.DataelementAttribute(1759, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Anrede
		{
			get
			{
				return anredeField;
			}
			set
			{
				if (value != Anrede)
				{
					anredeField = value;
					NotifyPropertyChanged("Anrede");
				}
			}
		}
		[SddFieldInfoAttribute(Style = SddFieldStyleEnum.Normal, ShortHandExpression = "ANRELANG", DeId = "910", Description = "Datenelement 910")]
        [Torderel.Framework.Dataelements.DataelementAttribute(910, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Briefanrede
		{
			get
			{
				return briefanredeField;
			}
			set
			{
				if (value != Briefanrede)
				{
					briefanredeField = value;
					NotifyPropertyChanged("Briefanrede");
				}
			}
		}
		[SddFieldInfoAttribute(Style = SddFieldStyleEnum.Normal, ShortHandExpression = "GRUSS", DeId = "911", Description = "Datenelement 911")]
        [Torderel.Framework.Dataelements.DataelementAttribute(911, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Grussformel
		{
			get
			{
				return grussformelField;
			}
			set
			{
				if (value != Grussformel)
				{
					grussformelField = value;
					NotifyPropertyChanged("Grussformel");
				}
			}
		}
		[XmlElement(IsNullable = true)]
		[SddFieldInfoAttribute(Style = SddFieldStyleEnum.Normal, ShortHandExpression = "BESBEL", DeId = "882", Description = "Datenelement 882")]
        [Torderel.Framework.Dataelements.DataelementAttribute(882, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Notiz
		{
			get
			{
				return notizField;
			}
			set
			{
				if (value != Notiz)
				{
					notizField = value;
					NotifyPropertyChanged("Notiz");
				}
			}
		}
		[Browsable(false)]
		[XmlIgnore]
		public bool IDSpecified
		{
			get
			{
				return ID != Guid.Empty;
			}
			set
			{
			}
		}
		[SddFieldInfoAttribute(Style = SddFieldStyleEnum.KeyValue, ShortHandExpression = "GUID", DeId = "2358", Description = "Datenelement 2358")]
		[Torderel.Framework.Dataelements.DataelementAttribute(2358, "Torderel.VC.Contract.SddBrowse.V1_2")]
		[XmlAttribute]
		public Guid ID
		{
			get
			{
				return idField;
			}
			set
			{
				if (value != ID)
				{
					idField = value;
					NotifyPropertyChanged("ID");
				}
				IDSpecified = true;
			}
		}
		[SddFieldInfoAttribute(Style = SddFieldStyleEnum.KeyValue, ShortHandExpression = "ADRTYPSDD", DeId = "2709", Description = "Datenelement 2709")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2709, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        [XmlAttribute]
		public byte Typ
		{
			get
			{
				return typField;
			}
			set
			{
				if (value != Typ)
				{
					typField = value;
					NotifyPropertyChanged("Typ");
				}
			}
		}
		[SddFieldInfoAttribute(Style = SddFieldStyleEnum.KeyValue, ShortHandExpression = "MDTSTAT", DeId = "2024", Description = "Datenelement 2024")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2024, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        [XmlAttribute]
		public byte Status
		{
			get
			{
				return statusField;
			}
			set
			{
				if (value != Status)
				{
					statusField = value;
					NotifyPropertyChanged("Status");
				}
			}
		}
		[SddFieldInfoAttribute(Style = SddFieldStyleEnum.KeyValue, ShortHandExpression = "BOOL", DeId = "2328", Description = "Datenelement 2328")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2328, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        [XmlAttribute]
		public byte IstEhekontakt
		{
			get
			{
				return istEhekontaktField;
			}
			set
			{
				if (value != IstEhekontakt)
				{
					istEhekontaktField = value;
					NotifyPropertyChanged("IstEhekontakt");
				}
			}
		}
		[SddFieldInfoAttribute(Style = SddFieldStyleEnum.KeyValue, ShortHandExpression = "TIME_S", DeId = "692", Description = "Datenelement 692")]
        [Torderel.Framework.Dataelements.DataelementAttribute(692, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        [XmlAttribute]
		public DateTime AenderungsTimestamp
		{
			get
			{
				return aenderungsTimestampField;
			}
			set
			{
				if (value != AenderungsTimestamp)
				{
					aenderungsTimestampField = value;
					NotifyPropertyChanged("AenderungsTimestamp");
				}
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public virtual IDataObject Parent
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
		public event PropertyChangedEventHandler PropertyChanged;

		public virtual void NotifyPropertyChanged(string info)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(info));
			}
		}
	}
}

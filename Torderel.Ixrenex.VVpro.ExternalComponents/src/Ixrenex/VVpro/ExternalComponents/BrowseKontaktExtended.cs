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
	[GeneratedCode("XsdGenerator", "1.1.0.1")]
	[DesignerCategory("code")]
	[XmlType(Namespace = "http://xml.torderel.de/SDD/Browse/v01_2", TypeName = "Torderel.VC.Contract.SddBrowse.V1_2.BrowseKontaktExtended")]
	[TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
    [XmlSerializerAssembly]	
	public class BrowseKontaktExtended : BrowseKontaktBasis, INotifyPropertyChanged
	{
		private string uStIdNrField;

		private BrowseAnschriftBasisCollection anschriftenField;

		private BrowseKommunikationsverbindungBasisCollection kommunikationsverbindungenField;

		private BrowsePersonBasis personField;

		private BrowseUnternehmenBasis unternehmenField;

		[XmlElement("USt-IdNr")]
		public string UStIdNr
		{
			get
			{
				return uStIdNrField;
			}
			set
			{
				if (value != UStIdNr)
				{
					uStIdNrField = value;
					NotifyPropertyChanged("UStIdNr");
				}
			}
		}

		[XmlArrayItem("Anschrift", IsNullable = false)]
		public BrowseAnschriftBasisCollection Anschriften
		{
			get
			{
				return anschriftenField;
			}
			set
			{
				anschriftenField = value;
				if (value != null)
				{
					value.Parent = this;
				}
			}
		}

		[XmlArrayItem("Kommunikationsverbindung", IsNullable = false)]
		public BrowseKommunikationsverbindungBasisCollection Kommunikationsverbindungen
		{
			get
			{
				return kommunikationsverbindungenField;
			}
			set
			{
				kommunikationsverbindungenField = value;
				if (value != null)
				{
					value.Parent = this;
				}
			}
		}

		public BrowsePersonBasis Person
		{
			get
			{
				return personField;
			}
			set
			{
				personField = value;
				if (value != null)
				{
					value.Parent = this;
				}
			}
		}

		public BrowseUnternehmenBasis Unternehmen
		{
			get
			{
				return unternehmenField;
			}
			set
			{
				unternehmenField = value;
				if (value != null)
				{
					value.Parent = this;
				}
			}
		}

		[XmlIgnore]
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

		private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();

		public override IList GetCollection(string key)
		{
			return SddHelper.GetCollection(this, collectionDictionary, key);
		}

		public override void AddCollection(string key, IList collection)
		{
			if (!collectionDictionary.ContainsKey(key))
			{
				collectionDictionary.Add(key, collection);
			}
		}

		public override void NotifyPropertyChanged(string info)
		{
			base.NotifyPropertyChanged(info);
		}
	}
}

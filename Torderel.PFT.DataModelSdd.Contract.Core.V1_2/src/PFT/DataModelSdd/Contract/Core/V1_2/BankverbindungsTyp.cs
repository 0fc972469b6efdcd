namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2
{
	
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.example/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.BankverbindungsTyp")]
	[System.ComponentModel.TypeDescriptionProviderAttribute(typeof(global::Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
	[Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.BankverbindungsTyp")]
	[System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
	public class BankverbindungsTyp : Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, 
		System.ComponentModel.INotifyPropertyChanged, 
		global::System.ICloneable, 
		global::System.ComponentModel.IEditableObject, 
		global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject
	{
		
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
		[Torderel.Framework.Dataelements.DataelementAttribute(2773, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
		[System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
		[global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(DeId=@"2773", Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.None, Description="Datenelement 2773", ShortHandExpression="ABWKTOINH")]
		public string AbwKontoinhaber
		{
			get
			{
				return this.abwKontoinhaberField;
			}
			set
			{
				if ((value != this.AbwKontoinhaber))
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					this.abwKontoinhaberField = value;
					this.NotifyPropertyChanged("AbwKontoinhaber");
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
		[Torderel.Framework.Dataelements.DataelementAttribute(431, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
		[System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
		[global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(DeId=@"431", Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.None, Description="Datenelement 431", ShortHandExpression="BANKEINZ")]
		public string Einzugsermaechtigung
		{
			get
			{
				return this.einzugsermaechtigungField;
			}
			set
			{
				if ((value != this.Einzugsermaechtigung))
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					this.einzugsermaechtigungField = value;
					this.NotifyPropertyChanged("Einzugsermaechtigung");
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
		[Torderel.Framework.Dataelements.DataelementAttribute(476, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
		[System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
		[global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(DeId=@"476", Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.None, Description="Datenelement 476", ShortHandExpression="BEM40")]
		public string Notiz
		{
			get
			{
				return this.notizField;
			}
			set
			{
				if ((value != this.Notiz))
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					this.notizField = value;
					this.NotifyPropertyChanged("Notiz");
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
		[Torderel.Framework.Dataelements.DataelementAttribute(12, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
		[System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
		[global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(DeId=@"12", Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.None, Description="Datenelement 12", ShortHandExpression="DAT")]
		public System.Nullable<System.DateTime> DatumVon
		{
			get
			{
				return this.datumVonField;
			}
			set
			{
				if ((value != this.DatumVon))
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					this.datumVonField = value;
					this.NotifyPropertyChanged("DatumVon");
				}
				this.DatumVonSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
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
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
		[Torderel.Framework.Dataelements.DataelementAttribute(12, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
		[System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
		[global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(DeId=@"12", Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.None, Description="Datenelement 12", ShortHandExpression="DAT")]
		public System.Nullable<System.DateTime> DatumBis
		{
			get
			{
				return this.datumBisField;
			}
			set
			{
				if ((value != this.DatumBis))
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					this.datumBisField = value;
					this.NotifyPropertyChanged("DatumBis");
				}
				this.DatumBisSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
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

		[System.Xml.Serialization.XmlArrayItemAttribute("BeziehungsVerwendung", IsNullable=false)]
		public BankverbindungsTypBeziehungsVerwendungCollection BeziehungsVerwendungen
		{
			get
			{
				return this.beziehungsVerwendungenField;
			}
			set
			{
				this.beziehungsVerwendungenField = value;
				if ((value != null))
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					value.Parent = this;
				}
			}
		}
		
		[System.Xml.Serialization.XmlArrayItemAttribute("Verwendungszweck", IsNullable=false)]
		public BankverbindungsTypVerwendungszweckCollection Verwendungszwecke
		{
			get
			{
				return this.verwendungszweckeField;
			}
			set
			{
				this.verwendungszweckeField = value;
				if ((value != null))
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					value.Parent = this;
				}
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.Browsable(false)]
		public bool IDSpecified
		{
			get
			{
				return ((ID == System.Guid.Empty) == false);
			}
			set {}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		[Torderel.Framework.Dataelements.DataelementAttribute(2358, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
		[global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(DeId=@"2358", Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Attribute, Description="Datenelement 2358", ShortHandExpression="GUID")]
		public System.Guid ID
		{
			get
			{
				return this.idField;
			}
			set
			{
				if ((value != this.ID))
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					this.idField = value;
					this.NotifyPropertyChanged("ID");
				}
				this.IDSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.Browsable(false)]
		public bool BankkontoIDSpecified
		{
			get
			{
				return ((BankkontoID == System.Guid.Empty) == false);
			}
			set {}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		[Torderel.Framework.Dataelements.DataelementAttribute(2358, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
		[global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(DeId=@"2358", Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.None, Description="Datenelement 2358", ShortHandExpression="GUID")]
		public System.Guid BankkontoID
		{
			get
			{
				return this.bankkontoIDField;
			}
			set
			{
				if ((value != this.BankkontoID))
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					this.bankkontoIDField = value;
					this.NotifyPropertyChanged("BankkontoID");
				}
				this.BankkontoIDSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool IsBankkontoDefined
		{
			get
			{
				return (BankkontoID != System.Guid.Empty);
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		[Torderel.Framework.Dataelements.DataelementAttribute(243, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
		[System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
		[global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(DeId=@"243", Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Attribute, Description="Datenelement 243", ShortHandExpression="IDNR")]
		public uint Reihenfolge
		{
			get
			{
				return this.reihenfolgeField;
			}
			set
			{
				if ((value != this.Reihenfolge))
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					this.reihenfolgeField = value;
					this.NotifyPropertyChanged("Reihenfolge");
				}
			}
		}
		
		[System.Xml.Serialization.XmlAttributeAttribute()]
		[Torderel.Framework.Dataelements.DataelementAttribute(692, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
		[System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
		[global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(DeId=@"692", Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.None, Description="Datenelement 692", ShortHandExpression="TIME_S")]
		public System.DateTime AenderungsTimestamp
		{
			get
			{
				return this.aenderungsTimestampField;
			}
			set
			{
				if ((value != this.AenderungsTimestamp))
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					this.aenderungsTimestampField = value;
					this.NotifyPropertyChanged("AenderungsTimestamp");
				}
				this.AenderungsTimestampSpecified = true;
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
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

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.Browsable(false)]
		public virtual global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent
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

		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		public BankkontoTyp GetBankkontoByBankkontoID()
		{
			if ((BankkontoID == System.Guid.Empty))
			{
				return null;
			}
			if ((Parent == null))
			{
				return null;
			}
			return ((BankkontoTypCollection)(Parent.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.BankkontoTyp"))).GetByID(BankkontoID);
		}

		public virtual global::System.Collections.IList GetCollection(string key)
		{
			return SddHelper.GetCollection(this, this.collectionDictionary, key);
		}
		
		public virtual void AddCollection(string key, global::System.Collections.IList collection)
		{
			if ((this.collectionDictionary.ContainsKey(key) == false))
			{
				this.collectionDictionary.Add(key, collection);
			}
		}
		
		public virtual void NotifyPropertyChanged(string info)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
			}
		}

		public virtual object Clone()
		{
			return SddHelper.Clone(this);
		}
		
		public virtual void BeginEdit()
		{
			if ((this._clone == null))
			{
				this._clone = (BankverbindungsTyp)(this.Clone());
			}
		}
		
		public virtual void EndEdit()
		{
			this._clone = null;
		}
		
		public virtual void CancelEdit()
		{
			SddHelper.Copy(this._clone, this);
			this._clone = null;
			this.ManageObjectState(AktionArt.Aendern, true);
		}
		
		public virtual void ManageObjectState(AktionArt typ, bool undo)
		{
			SddHelper.SetAction(typ, undo, this);
		}

		public virtual void Delete()
		{
			System.Collections.IList collection;

			collection = this.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.BankverbindungsTyp");

			if (collection != null)
			{
				collection.Remove(this);
			}
		}


		private string abwKontoinhaberField;
		
		private string einzugsermaechtigungField;
		
		private string notizField;
		
		private System.Nullable<System.DateTime> datumVonField;
		
		private bool datumVonFieldSpecified;
		
		private System.Nullable<System.DateTime> datumBisField;
		
		private bool datumBisFieldSpecified;
		
		private BankverbindungsTypBeziehungsVerwendungCollection beziehungsVerwendungenField;
		
		private BankverbindungsTypVerwendungszweckCollection verwendungszweckeField;
		
		private System.Guid idField;
		
		private System.Guid bankkontoIDField;
		
		private uint reihenfolgeField;
		
		private System.DateTime aenderungsTimestampField;
		
		private bool aenderungsTimestampFieldSpecified;
		private global::System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new global::System.Collections.Generic.Dictionary<string, System.Collections.IList>();
		
		private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
		
		private BankverbindungsTyp _clone;
	}
}

namespace Torderel.Inst.Contract.V1_0
{
	using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
	using Torderel.Framework.Validation;
	using Torderel.Framework.Dataelements;
	using System.Xml.Serialization;
	using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
	using System.ComponentModel;
	using System.Collections.Generic;
	using System;
	using System.Collections;
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
	[System.Xml.Serialization.XmlSerializerAssemblyAttribute]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/inst/v01", TypeName="Torderel.Inst.Contract.V1_0.Staatsanwaltschaft")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.Inst.Contract.Staatsanwaltschaft")]
	[TypeDescriptionProvider(typeof (SddHyperTypeDescriptionProvider))]
	public class Staatsanwaltschaft : Torderel.Inst.Contract.V1_0.Institution, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, System.ComponentModel.IEditableObject, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject
	{
		
		private System.Collections.Generic.Dictionary<string, IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, IList>();
		
		private string titelField;
		
		private string bezeichnung1Field;
		
		private string bezeichnung2Field;
		
		private string bezeichnung3Field;
		
		private string bezeichnung4Field;
		
		private StaDetail detailsField;
		
		private ulong nummerField;
		
		private string landField;
		
        
		private Torderel.Inst.Contract.V1_0.Staatsanwaltschaft _clone = null;
		
		private Torderel.Inst.Contract.V1_0.AktionTyp _action = null;
		
		[SddFieldInfoAttribute(Style=SddFieldStyleEnum.Element, ShortHandExpression="INSTTIT", DeId="1401", Description="Datenelement 1401")]
		[DataelementAttribute(1401, "Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public string Titel
		{
			get
			{
				return this.titelField;
			}
			set
			{
				if ((value != this.Titel))
				{
					this.ManageObjectState(Torderel.Inst.Contract.V1_0.AktionArt.Aendern, false);
					this.titelField = value;
					this.NotifyPropertyChanged("Titel");
				}
			}
		}
		
		[SddFieldInfoAttribute(Style=SddFieldStyleEnum.Element, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
		[DataelementAttribute(459, "Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public string Bezeichnung1
		{
			get
			{
				return this.bezeichnung1Field;
			}
			set
			{
				if ((value != this.Bezeichnung1))
				{
					this.ManageObjectState(Torderel.Inst.Contract.V1_0.AktionArt.Aendern, false);
					this.bezeichnung1Field = value;
					this.NotifyPropertyChanged("Bezeichnung1");
				}
			}
		}
		
		[SddFieldInfoAttribute(Style=SddFieldStyleEnum.Element, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
		[DataelementAttribute(459, "Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public string Bezeichnung2
		{
			get
			{
				return this.bezeichnung2Field;
			}
			set
			{
				if ((value != this.Bezeichnung2))
				{
					this.ManageObjectState(Torderel.Inst.Contract.V1_0.AktionArt.Aendern, false);
					this.bezeichnung2Field = value;
					this.NotifyPropertyChanged("Bezeichnung2");
				}
			}
		}
		
		[SddFieldInfoAttribute(Style=SddFieldStyleEnum.Element, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
		[DataelementAttribute(459, "Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public string Bezeichnung3
		{
			get
			{
				return this.bezeichnung3Field;
			}
			set
			{
				if ((value != this.Bezeichnung3))
				{
					this.ManageObjectState(Torderel.Inst.Contract.V1_0.AktionArt.Aendern, false);
					this.bezeichnung3Field = value;
					this.NotifyPropertyChanged("Bezeichnung3");
				}
			}
		}
		
		[SddFieldInfoAttribute(Style=SddFieldStyleEnum.Element, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
		[DataelementAttribute(459, "Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public string Bezeichnung4
		{
			get
			{
				return this.bezeichnung4Field;
			}
			set
			{
				if ((value != this.Bezeichnung4))
				{
					this.ManageObjectState(Torderel.Inst.Contract.V1_0.AktionArt.Aendern, false);
					this.bezeichnung4Field = value;
					this.NotifyPropertyChanged("Bezeichnung4");
				}
			}
		}
		
		public Torderel.Inst.Contract.V1_0.StaDetail Details
		{
			get
			{
				return this.detailsField;
			}
			set
			{
				this.detailsField = value;
				if ((value != null))
				{
					this.ManageObjectState(Torderel.Inst.Contract.V1_0.AktionArt.Aendern, false);
					value.Parent = this;
				}
			}
		}
		
		[SddFieldInfoAttribute(Style=SddFieldStyleEnum.Attribute, ShortHandExpression="STA_NR_INT", DeId="2711", Description="Datenelement 2711")]
		[XmlAttributeAttribute()]
		[DataelementAttribute(2711, "Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public ulong Nummer
		{
			get
			{
				return this.nummerField;
			}
			set
			{
				if ((value != this.Nummer))
				{
					this.ManageObjectState(Torderel.Inst.Contract.V1_0.AktionArt.Aendern, false);
					this.nummerField = value;
					this.NotifyPropertyChanged("Nummer");
				}
			}
		}
		
		[SddFieldInfoAttribute(Style=SddFieldStyleEnum.Attribute, ShortHandExpression="NATISO", DeId="2119", Description="Datenelement 2119")]
		[XmlAttributeAttribute()]
		[DataelementAttribute(2119, "Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public string Land
		{
			get
			{
				return this.landField;
			}
			set
			{
				if ((value != this.Land))
				{
					this.ManageObjectState(Torderel.Inst.Contract.V1_0.AktionArt.Aendern, false);
					this.landField = value;
					this.NotifyPropertyChanged("Land");
				}
			}
		}
		
		[XmlIgnore()]
		[Browsable(false)]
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

		public override void NotifyPropertyChanged(string info)
		{
            base.NotifyPropertyChanged(info);
		}

		public override System.Collections.IList GetCollection(string key)
		{ 
			return SddHelper.GetCollection(this, collectionDictionary, key);
		}

		public override void AddCollection(string key, System.Collections.IList collection)
		{ 
			if (!collectionDictionary.ContainsKey(key))
			{
				collectionDictionary.Add(key, collection);
			}
		}
		
		public override object Clone()
		{
			if ((this._clone == null))
			{
				return SddHelper.Clone(this);
			}
			else
			{
				return this._clone;
			}
		}

		public override void BeginEdit()
		{
			if ((this._clone == null))
			{
				this._clone = ((Torderel.Inst.Contract.V1_0.Staatsanwaltschaft)(this.Clone()));
				this._action = SddHelper.GetAction(this);
				if ((this._action != null))
				{
					this._action = ((Torderel.Inst.Contract.V1_0.AktionTyp)(this._action.Clone()));
				}
			}
		}
		
		public override void EndEdit()
		{
			this._clone = null;
			this._action = null;
		}
		
		public override void CancelEdit()
		{
			if (this._clone == null)
			{
				return;
			}
			SddHelper.Copy(this._clone, this);
			this._clone = null;
			this.ManageObjectState(Torderel.Inst.Contract.V1_0.AktionArt.Aendern, true);
			if ((this._action != null))
			{
				if ((this._action.Typ == Torderel.Inst.Contract.V1_0.AktionArt.Aendern))
				{
					((Torderel.Inst.Contract.V1_0.AktionTypCollection)(this.GetCollection(typeof(Torderel.Inst.Contract.V1_0.AktionTyp).ToString()))).Add(this._action);
				}
				this._action = null;
			}
		}
		
		public override void ManageObjectState(Torderel.Inst.Contract.V1_0.AktionArt typ, System.Boolean undo)
		{
			SddHelper.SetAction(typ, undo, this);
		}
		
		public override void Delete()
		{
			IList collection = this.GetCollection("Torderel.Inst.Contract.V1_0.Staatsanwaltschaft");
			if ((collection != null))
			{
				collection.Remove(this);
			}
		}

	}
}

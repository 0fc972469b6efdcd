namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2
{

	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.example/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.ZusatzdatenTyp")]
	[System.ComponentModel.TypeDescriptionProviderAttribute(typeof(global::Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
	[Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.ZusatzdatenTyp")]
	[System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
	public abstract class ZusatzdatenTyp : Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, 
		System.ComponentModel.INotifyPropertyChanged, 
		global::System.ICloneable, 
		global::System.ComponentModel.IEditableObject, 
		global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDeleteableObject
	{
		
		public ZusatzdatenTypUmsatzsteuer Umsatzsteuer
		{
			get
			{
				return this.umsatzsteuerField;
			}
			set
			{
				this.umsatzsteuerField = value;
				if ((value != null)) 
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					value.Parent = this;
				}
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
				this._clone = (ZusatzdatenTyp)(this.Clone());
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

			collection = this.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.ZusatzdatenTyp");

			if (collection != null)
			{
				collection.Remove(this);
			}
		}


		private ZusatzdatenTypUmsatzsteuer umsatzsteuerField;
		private global::System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new global::System.Collections.Generic.Dictionary<string, System.Collections.IList>();
		private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
		private ZusatzdatenTyp _clone;
	}
	
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.example/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.ZusatzdatenTypUmsatzsteuer")]
	[System.ComponentModel.TypeDescriptionProviderAttribute(typeof(global::Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
	[Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.ZusatzdatenTypUmsatzsteuer")]
	[System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
	public class ZusatzdatenTypUmsatzsteuer : Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, 
		System.ComponentModel.INotifyPropertyChanged
	{
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
		[Torderel.Framework.Dataelements.DataelementAttribute(804, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
		[System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
		[global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(DeId=@"804", Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.None, Description="Datenelement 804", ShortHandExpression="USTID")]
		public string UmsatzsteuerId
		{
			get
			{
				return this.umsatzsteuerIdField;
			}
			set
			{
				if ((value != this.UmsatzsteuerId))
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					this.umsatzsteuerIdField = value;
					this.NotifyPropertyChanged("UmsatzsteuerId");
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
		[Torderel.Framework.Dataelements.DataelementAttribute(949, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
		[System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
		[global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(DeId=@"949", Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.None, Description="Datenelement 949", ShortHandExpression="EGLANDKZ")]
		public string EGLand
		{
			get
			{
				return this.eGLandField;
			}
			set
			{
				if ((value != this.EGLand))
				{
					this.ManageObjectState(AktionArt.Aendern, false);
					this.eGLandField = value;
					this.NotifyPropertyChanged("EGLand");
				}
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

		
		public virtual void ManageObjectState(AktionArt typ, bool undo)
		{
			SddHelper.SetAction(typ, undo, this);
		}

		private string umsatzsteuerIdField;
		
		private string eGLandField;
		
		private global::System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new global::System.Collections.Generic.Dictionary<string, System.Collections.IList>();
		
		private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
	}
}

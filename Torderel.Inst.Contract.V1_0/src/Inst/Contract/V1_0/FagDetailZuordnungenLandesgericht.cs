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
namespace Torderel.Inst.Contract.V1_0
{
	[GeneratedCodeAttribute("XsdGenerator", "1.1.0.2")]
	[SerializableAttribute()]
	[XmlSerializerAssemblyAttribute]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(AnonymousType = true, Namespace = "http://xml.torderel.example/inst/v01", TypeName = "Torderel.Inst.Contract.V1_0.FagDetailZuordnungenLandesgericht")]
	[TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
	[ValidationKey("Torderel.Inst.Contract.FagDetailZuordnungenLandesgericht")]
	public class FagDetailZuordnungenLandesgericht : INotifyPropertyChanged, IDataObject
	{
		
		[SddFieldInfoAttribute(Style = SddFieldStyleEnum.Default, ShortHandExpression = "ID10", DeId = "1826", Description = "Datenelement 1826")]
		[DataelementAttribute(1826, "Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public ulong Nummer
		{
			get	{return this.nummerField;}
			set
			{
				if (value != this.Nummer)
				{    this.ManageObjectState(AktionArt.Aendern, false);	
					this.nummerField = value; this.NotifyPropertyChanged("Nummer");	}
                this.NummerSpecified = true;
			}
		}
		private ulong nummerField;

		[XmlIgnore]
		public bool NummerSpecified
		{
			get { return this.nummerFieldSpecified; }
			set { this.nummerFieldSpecified = value; }
		}
		private bool nummerFieldSpecified;

		[SddFieldInfoAttribute(Style = SddFieldStyleEnum.Default, ShortHandExpression = "NATISO", DeId = "2119", Description = "Datenelement 2119")]
		[DataelementAttribute(2119, "Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public string Land
		{
			get	{return this.landField;}
			set
			{
				if (value != this.Land)
				{    this.ManageObjectState(AktionArt.Aendern, false);	
					this.landField = value; this.NotifyPropertyChanged("Land");	}
			}
		}
		private string landField;

		[SddFieldInfoAttribute(Style = SddFieldStyleEnum.Default, ShortHandExpression = "INSTNR", DeId = "2082", Description = "Datenelement 2082")]
		[DataelementAttribute(2082, "Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public string InstID
		{
			get	{return this.instIDField;}
			set
			{
				if (value != this.InstID)
				{    this.ManageObjectState(AktionArt.Aendern, false);	
					this.instIDField = value; this.NotifyPropertyChanged("InstID");	}
			}
		}
		private string instIDField;

		[SddFieldInfoAttribute(Style = SddFieldStyleEnum.Default, ShortHandExpression = "INSTTIT", DeId = "1401", Description = "Datenelement 1401")]
		[DataelementAttribute(1401, "Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public string Titel
		{
			get	{return this.titelField;}
			set
			{
				if (value != this.Titel)
				{    this.ManageObjectState(AktionArt.Aendern, false);	
					this.titelField = value; this.NotifyPropertyChanged("Titel");	}
			}
		}
		private string titelField;

		[SddFieldInfoAttribute(Style = SddFieldStyleEnum.Default, ShortHandExpression = "BEZ30", DeId = "459", Description = "Datenelement 459")]
		[DataelementAttribute(459, "Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public string Bezeichnung1
		{
			get	{return this.bezeichnung1Field;}
			set
			{
				if (value != this.Bezeichnung1)
				{    this.ManageObjectState(AktionArt.Aendern, false);	
					this.bezeichnung1Field = value; this.NotifyPropertyChanged("Bezeichnung1");	}
			}
		}
		private string bezeichnung1Field;

		[SddFieldInfoAttribute(Style = SddFieldStyleEnum.Default, ShortHandExpression = "BEZ30", DeId = "459", Description = "Datenelement 459")]
		[DataelementAttribute(459, "Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public string Bezeichnung2
		{
			get	{return this.bezeichnung2Field;}
			set
			{
				if (value != this.Bezeichnung2)
				{    this.ManageObjectState(AktionArt.Aendern, false);	
					this.bezeichnung2Field = value; this.NotifyPropertyChanged("Bezeichnung2");	}
			}
		}
		private string bezeichnung2Field;

		[SddFieldInfoAttribute(Style = SddFieldStyleEnum.Default, ShortHandExpression = "BEZ30", DeId = "459", Description = "Datenelement 459")]
		[DataelementAttribute(459, "Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public string Bezeichnung3
		{
			get	{return this.bezeichnung3Field;}
			set
			{
				if (value != this.Bezeichnung3)
				{    this.ManageObjectState(AktionArt.Aendern, false);	
					this.bezeichnung3Field = value; this.NotifyPropertyChanged("Bezeichnung3");	}
			}
		}
		private string bezeichnung3Field;

		[SddFieldInfoAttribute(Style = SddFieldStyleEnum.Default, ShortHandExpression = "BEZ30", DeId = "459", Description = "Datenelement 459")]
		[DataelementAttribute(459, "Torderel.Inst.Contract.V1_0")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public string Bezeichnung4
		{
			get	{return this.bezeichnung4Field;}
			set
			{
				if (value != this.Bezeichnung4)
				{    this.ManageObjectState(AktionArt.Aendern, false);	
					this.bezeichnung4Field = value; this.NotifyPropertyChanged("Bezeichnung4");	}
			}
		}
		private string bezeichnung4Field;

		///<summary>
		///Wurzelknoten des Objektes
		///</summary>
		[XmlIgnore]
        [Browsable(false)]
		public virtual IDataObject Parent
		{
			get { return this._parent; }
			set
			{
				this._parent = value;
			}
		}
		private IDataObject _parent;

		/// <summary>
		/// Event welches wärend der Ausführung der Methode 'NotifyPropertyChanged' eintritt
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		public virtual void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
		
		/// <summary>
		/// Dictionary der ObjektCollections
		/// </summary>
        private System.Collections.Generic.Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();
		
		/// <summary>
		/// Gibt die Collection mit dem übergebenen Key zurück
		/// </summary>
		/// <param name="key">Key der zurückzugebenden Collection</param>
		public virtual IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
		
		/// <summary>
        /// Methode zum Hinzufügen von Collections
        /// </summary>
        /// <param name="key">Key unter dem die Collection dem Dictionary hinzugefügt werden soll</param>
        /// <param name="collection">Die hinzufügende Collection</param>
        public virtual void AddCollection(string key, IList collection)
        {
            if (!this.collectionDictionary.ContainsKey(key))
            {
                this.collectionDictionary.Add(key, collection);
            }
        }
		
        public virtual void ManageObjectState(AktionArt typ, bool undo)
        {
            SddHelper.SetAction(typ, undo, this);
        }
	}
}

namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2
{
	using System;
	using System.Xml.Serialization;
	using System.Collections;
	using Torderel.Sdd.BusinessCore.Interfaces;
	using System.ComponentModel;
	using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
	using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
	using Torderel.Framework.Dataelements;
	using Torderel.Framework.Validation;
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistoriePerson")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.HistoriePerson")]
	[System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
	[System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
	public class HistoriePerson : HistorieTyp, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, IEditableObject, IDeleteableObject {
		
		private HistoriePersonNachnameCollection nachnameField;
		
		private HistoriePersonPersoenlicheDatenFamilienstandCollection persoenlicheDatenFamilienstandField;
		
		private HistoriePersonPersoenlicheDatenReligionCollection persoenlicheDatenReligionField;
		
		private HistoriePersonPersoenlicheDatenBerufCollection persoenlicheDatenBerufField;
		
		private HistoriePersonPersoenlicheDatenBundeslandCollection persoenlicheDatenBundeslandField;
		
		private HistoriePersonKurznameCollection kurznameField;
		
		private HistoriePerson _clone;
		
		[System.Xml.Serialization.XmlElementAttribute("Nachname")]
		public HistoriePersonNachnameCollection Nachname {
			get {
				return this.nachnameField;
			}
			set {
				this.nachnameField = value;
				
				if (value != null)
				{
				    this.ManageObjectState(AktionArt.Aendern, false);
				    value.Parent = this;
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("PersoenlicheDaten.Familienstand")]
		public HistoriePersonPersoenlicheDatenFamilienstandCollection PersoenlicheDatenFamilienstand {
			get {
				return this.persoenlicheDatenFamilienstandField;
			}
			set {
				this.persoenlicheDatenFamilienstandField = value;
				
				if (value != null)
				{
				    this.ManageObjectState(AktionArt.Aendern, false);
				    value.Parent = this;
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("PersoenlicheDaten.Religion")]
		public HistoriePersonPersoenlicheDatenReligionCollection PersoenlicheDatenReligion {
			get {
				return this.persoenlicheDatenReligionField;
			}
			set {
				this.persoenlicheDatenReligionField = value;
				
				if (value != null)
				{
				    this.ManageObjectState(AktionArt.Aendern, false);
				    value.Parent = this;
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("PersoenlicheDaten.Beruf")]
		public HistoriePersonPersoenlicheDatenBerufCollection PersoenlicheDatenBeruf {
			get {
				return this.persoenlicheDatenBerufField;
			}
			set {
				this.persoenlicheDatenBerufField = value;
				
				if (value != null)
				{
				    this.ManageObjectState(AktionArt.Aendern, false);
				    value.Parent = this;
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("PersoenlicheDaten.Bundesland")]
		public HistoriePersonPersoenlicheDatenBundeslandCollection PersoenlicheDatenBundesland {
			get {
				return this.persoenlicheDatenBundeslandField;
			}
			set {
				this.persoenlicheDatenBundeslandField = value;
				
				if (value != null)
				{
				    this.ManageObjectState(AktionArt.Aendern, false);
				    value.Parent = this;
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute("Kurzname")]
		public HistoriePersonKurznameCollection Kurzname {
			get {
				return this.kurznameField;
			}
			set {
				this.kurznameField = value;
				
				if (value != null)
				{
				    this.ManageObjectState(AktionArt.Aendern, false);
				    value.Parent = this;
				}
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.BrowsableAttribute(false)]
		public override IDataObject Parent {
			get {
				return base.Parent;
			}
			set {
				base.Parent = value;
			}
		}

		public override IList GetCollection(string key)
		{
			return SddHelper.GetCollection(this, this.collectionDictionary, key);
		}
		
		public override void AddCollection(string key, IList collection)
		{
			if (!this.collectionDictionary.ContainsKey(key))
			{
				this.collectionDictionary.Add(key, collection);
			}
		}

		public override void NotifyPropertyChanged(string info)
		{
			base.NotifyPropertyChanged(info);
		}

		public override object Clone()
		{
			return SddHelper.Clone(this);
		}

		public override void BeginEdit()
		{
			if (this._clone == null)
			{
				this._clone = (HistoriePerson)this.Clone();
			}
		}
		
		public override void EndEdit()
		{
			this._clone = null;
		}
		
		public override void CancelEdit()
		{
			SddHelper.Copy(this._clone, this);
			this._clone = null;
			this.ManageObjectState(AktionArt.Aendern, true);
		}
		
		public override void ManageObjectState(AktionArt typ, bool undo)
		{
			SddHelper.SetAction(typ, undo, this);
		}

		public override void Delete()
		{
			IList col = this.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistoriePerson");
			
			if (col != null)
			{
				col.Remove(this);
			}
		}

		private System.Collections.Generic.Dictionary<string, IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, IList>();

		public HistoriePerson()
		{
		}
	}
}

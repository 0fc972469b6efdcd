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
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistoriePersonPersoenlicheDatenFamilienstand" +
	    "")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.HistoriePersonPersoenlicheDatenFamilienstan" +
	    "d")]
	[System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
	[System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
	public class HistoriePersonPersoenlicheDatenFamilienstand : object, IDataObject, System.ComponentModel.INotifyPropertyChanged, System.ICloneable, IEditableObject, IDeleteableObject {
		
		private System.Nullable<System.DateTime> gueltigVonField;
		
		private System.Nullable<System.DateTime> gueltigBisField;
		
		private string wertField;
		
		private IDataObject _parent;
		
		private HistoriePersonPersoenlicheDatenFamilienstand _clone;
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
		public System.Nullable<System.DateTime> GueltigVon {
			get {
				return this.gueltigVonField;
			}
			set {
				if ((value != this.GueltigVon)) {
					this.ManageObjectState(AktionArt.Aendern, false);
					this.gueltigVonField = value;
					this.NotifyPropertyChanged("GueltigVon");
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
		public System.Nullable<System.DateTime> GueltigBis {
			get {
				return this.gueltigBisField;
			}
			set {
				if ((value != this.GueltigBis)) {
					this.ManageObjectState(AktionArt.Aendern, false);
					this.gueltigBisField = value;
					this.NotifyPropertyChanged("GueltigBis");
				}
			}
		}
		
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
		public string Wert {
			get {
				return this.wertField;
			}
			set {
				if ((value != this.Wert)) {
					this.ManageObjectState(AktionArt.Aendern, false);
					this.wertField = value;
					this.NotifyPropertyChanged("Wert");
				}
			}
		}
		
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		[System.ComponentModel.BrowsableAttribute(false)]
		public virtual IDataObject Parent {
			get {
				return this._parent;
			}
			set {
				this._parent = value;
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public virtual IList GetCollection(string key)
		{
			return SddHelper.GetCollection(this, this.collectionDictionary, key);
		}
		
		public virtual void AddCollection(string key, IList collection)
		{
			if (!this.collectionDictionary.ContainsKey(key))
			{
				this.collectionDictionary.Add(key, collection);
			}
		}

		public virtual void NotifyPropertyChanged(string info)
		{
			if (this.PropertyChanged != null)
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
			if (this._clone == null)
			{
				this._clone = (HistoriePersonPersoenlicheDatenFamilienstand)this.Clone();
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
			IList col = this.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistoriePersonPersoenlicheD" +
			    "atenFamilienstand");
			
			if (col != null)
			{
				col.Remove(this);
			}
		}

		private System.Collections.Generic.Dictionary<string, IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, IList>();

		public HistoriePersonPersoenlicheDatenFamilienstand()
		{
		}
	}
}

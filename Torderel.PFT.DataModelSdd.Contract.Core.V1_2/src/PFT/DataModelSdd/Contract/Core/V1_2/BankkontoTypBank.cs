using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

using Torderel.Framework.Dataelements;

using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
using Torderel.Framework.Validation;



namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2
{
	#region BankkontoTypBank
	/// <summary>
	/// Information about the bank.
	/// </summary>
	[Serializable]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.BankkontoTypBank")]
	[TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
	[ValidationKey("Torderel.PFT.DataModelSdd.Contract.Core.BankkontoTypBank")]
	[XmlSerializerAssembly]
	public class BankkontoTypBank : IDataObject, INotifyPropertyChanged
	{
		#region Memeber
		BankkontoTypBankAT atField;
		
		
		System.Guid idField;
		System.Guid filialeIDField;
		
		IDataObject _parent;
		#endregion
		
		/// <summary>
		/// Element AT.
		/// </summary>
		public BankkontoTypBankAT AT {
			get {
				return this.atField;
			}
			set {
				this.atField = value;
				if (value != null) 
				{
					ManageObjectState(AktionArt.Aendern, false);
					value.Parent = this;
				}
			}
		}
		
		#region TypeConverter
		#region Message
		#endregion
		#endregion
		#region Navigate
		#endregion
		
		#region SDD
		private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();
		#endregion
		
		#region IDataObject
		/// <summary>
		/// Column ID.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public bool IDSpecified 
		{	get { return (ID != System.Guid.Empty); }
			set {}
		}
		
		/// <summary>
		/// Column ID.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute()]
		[SddFieldInfo(Style=SddFieldStyleEnum.Guid, ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358")]
		[Dataelement(2358, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
		public System.Guid ID {
			get {
				return idField;
			}
			set {
				if( value != this.ID ) 
				{
					ManageObjectState(AktionArt.Aendern, false);
				
					idField = value;
					NotifyPropertyChanged("ID");
				}
				IDSpecified = true;
			}
		}
		
		/// <summary>
		/// Property IsBankDefined.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public bool IsBankDefined 
		{	get { return (ID != System.Guid.Empty); }
		}
		
		/// <summary>
		/// Column FilialeID.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.Xml.Serialization.XmlIgnore]
		public bool FilialeIDSpecified 
		{	get { return (FilialeID != System.Guid.Empty); }
			set {}
		}
		
		/// <summary>
		/// Column FilialeID.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute()]
		[SddFieldInfo(Style=SddFieldStyleEnum.String, ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358")]
		[Dataelement(2358, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
		public System.Guid FilialeID {
			get {
				return filialeIDField;
			}
			set {
				if( value != this.FilialeID ) 
				{
					ManageObjectState(AktionArt.Aendern, false);
				
					filialeIDField = value;
					NotifyPropertyChanged("FilialeID");
				}
				FilialeIDSpecified = true;
			}
		}
		#endregion
		
		#region User Define
		#region BankkontoTypBank
		#endregion
		
		
		#region BankTyp
		/// <summary>
		/// Liefert zur ID die entsprechende Bank (GUID).
		/// </summary>
		public BankTyp GetBankByID() 
		{
			BankTyp _selectedBank = null;
			if(ID==System.Guid.Empty)
				return null;
			if(this.Parent!=null) 
			{
				_selectedBank= ((BankTypCollection) this.Parent.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.BankTyp")).GetByID(ID);
			}
			return _selectedBank;
		}
		#endregion
		
		#region SDD
		/// <summary>
		/// Get the related collection.
		/// </summary>
		/// <param name="key">Relation name.</param>
		/// <returns>Collection to the Relation key.</returns>
		public virtual IList GetCollection(string key) 
		{
			return SddHelper.GetCollection(this, collectionDictionary, key);
		}
		
		
		/// <summary>
		/// Add a collection to a relation.
		/// </summary>
		/// <param name="key">Relation name.</param>
		/// <param name="collection">The collection to add.</param>
		public virtual void AddCollection(string key, IList collection) 
		{
			if( !collectionDictionary.ContainsKey(key) ) collectionDictionary.Add(key, collection);
		}
		
		
		/// <summary>
		/// Set Flag to indicate that the object has changed.
		/// </summary>
		/// <param name="info">Describe the action.</param>
		public virtual void NotifyPropertyChanged(string info)
		{
			if( PropertyChanged != null ) PropertyChanged(this, new PropertyChangedEventArgs(info));
		}
		
		
		/// <summary>
		/// Set metadata for the current action.
		/// </summary>
		/// <param name="typ">The action to set.</param>
		/// <param name="undo">Indicate if the action an Undo was.</param>
		public virtual void ManageObjectState(AktionArt typ, bool undo)
		{
			SddHelper.SetAction(typ, undo, this);
		}
		#endregion
		#region Event
		/// <summary>
		/// Indicate that a property has changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion
		
		#region IDataObject
		/// <summary>
		/// Provides fast access to the elternteilobjekt.
		/// </summary>
		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnore]
		public virtual IDataObject Parent {
			get {
				return _parent;
			}
			set{ _parent = value;}
		}
		#endregion
		
		#endregion
	}
	#endregion
}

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
	#region HistorieBankkontoZusatzdatenKreditlinie
	/// <summary>
	/// Historische Zusatzdaten - Kreditlinie.
	/// </summary>
	[Serializable]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieBankkontoZusatzdatenKreditlinie")]
	[TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
	[ValidationKey("Torderel.PFT.DataModelSdd.Contract.Core.HistorieBankkontoZusatzdatenKreditlinie")]
	[XmlSerializerAssembly]
	public class HistorieBankkontoZusatzdatenKreditlinie : IDataObject, INotifyPropertyChanged, ICloneable, System.ComponentModel.IEditableObject, IDeleteableObject
	{
		#region Memeber
		System.Nullable<System.DateTime> gueltigVonField;
		System.Nullable<System.DateTime> gueltigBisField;
		
		
		System.Nullable<decimal> wertField;
		
		IDataObject _parent;
		HistorieBankkontoZusatzdatenKreditlinie _clone;
		#endregion
		
		/// <summary>
		/// Element GueltigVon.
		/// </summary>
		[System.Xml.Serialization.XmlElement(IsNullable=true, DataType="date")]
		public System.Nullable<System.DateTime> GueltigVon {
			get {
				return this.gueltigVonField;
			}
			set {
				if (value != this.GueltigVon)
				{	
					ManageObjectState(AktionArt.Aendern, false);
				
					this.gueltigVonField = value;
					NotifyPropertyChanged("GueltigVon");
				}
			}
		}
		
		/// <summary>
		/// Element GueltigBis.
		/// </summary>
		[System.Xml.Serialization.XmlElement(IsNullable=true, DataType="date")]
		public System.Nullable<System.DateTime> GueltigBis {
			get {
				return this.gueltigBisField;
			}
			set {
				if (value != this.GueltigBis)
				{	
					ManageObjectState(AktionArt.Aendern, false);
				
					this.gueltigBisField = value;
					NotifyPropertyChanged("GueltigBis");
				}
			}
		}
		
		/// <summary>
		/// Element Wert.
		/// </summary>
		[System.Xml.Serialization.XmlElement(IsNullable=true)]
		public System.Nullable<decimal> Wert {
			get {
				return this.wertField;
			}
			set {
				if (value != this.Wert)
				{	
					ManageObjectState(AktionArt.Aendern, false);
				
					this.wertField = value;
					NotifyPropertyChanged("Wert");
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
		
		#region User Define
		#region HistorieBankkontoZusatzdatenKreditlinie
		/// <summary>
		/// Create an clone from the object.
		/// </summary>
		/// <returns></returns>
		public virtual object Clone()
		{
			return SddHelper.Clone(this);
		}
		/// <summary>
		/// Create an clone from the object for the cancel action.
		/// </summary>
		public virtual void BeginEdit()
		{
			if( _clone == null ) 
				_clone = (HistorieBankkontoZusatzdatenKreditlinie)Clone();
		}
		/// <summary>
		/// Set the clone for the cancel action (reset).
		/// </summary>
		public virtual void EndEdit()
		{
			_clone = null;
		}
		/// <summary>
		/// Resets the current object with the values from the clone.
		/// </summary>
		public virtual void CancelEdit()
		{
			SddHelper.Copy(_clone, this);
			_clone = null;

			ManageObjectState(AktionArt.Aendern, true);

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
		
		#region Delete
		/// <summary>
		/// Delete the current object from the parent collection.
		/// </summary>
		public virtual void Delete()
		{
			IList coll = GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieBankkontoZusatzdatenKreditlinie");
			if (coll != null)
			{
				coll.Remove(this);
			}
		}
		#endregion
		#endregion
	}
	#endregion
}

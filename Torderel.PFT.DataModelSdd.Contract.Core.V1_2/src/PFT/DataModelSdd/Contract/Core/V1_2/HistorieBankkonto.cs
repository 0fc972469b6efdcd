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
	#region HistorieBankkonto
	/// <summary>
	/// Historisierung von Bankkonten.
	/// </summary>
	[Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieBankkonto")]
    [TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
    [ValidationKey("Torderel.PFT.DataModelSdd.Contract.Core.HistorieBankkonto")]
    [XmlSerializerAssembly]
	public class HistorieBankkonto : HistorieTyp, INotifyPropertyChanged, ICloneable, System.ComponentModel.IEditableObject, IDeleteableObject
	{
		#region Memeber
		HistorieBankkontoZusatzdatenKreditlinieCollection zusatzdatenKreditlinieField;
		
		
		HistorieBankkontoZinssaetzeSollzinsCollection zinssaetzeSollzinsField;
		
		
		HistorieBankkontoZinssaetzeHabenzinsCollection zinssaetzeHabenzinsField;
		
		
		HistorieBankkontoZinssaetzeUeberziehungszinsCollection zinssaetzeUeberziehungszinsField;
		
		HistorieBankkonto _clone;
		#endregion
		
		/// <summary>
		/// Element Zusatzdaten.Kreditlinie.
		/// </summary>
		[System.Xml.Serialization.XmlElement("Zusatzdaten.Kreditlinie")]
		public HistorieBankkontoZusatzdatenKreditlinieCollection ZusatzdatenKreditlinie {
			get {
				return this.zusatzdatenKreditlinieField;
			}
			set {
				this.zusatzdatenKreditlinieField = value;
				if (value != null) 
				{
					ManageObjectState(AktionArt.Aendern, false);
					value.Parent = this;
				}
			}
		}

		/// <summary>
		/// Element Zinssaetze.Sollzins.
		/// </summary>
		[System.Xml.Serialization.XmlElement("Zinssaetze.Sollzins")]
		public HistorieBankkontoZinssaetzeSollzinsCollection ZinssaetzeSollzins {
			get {
				return this.zinssaetzeSollzinsField;
			}
			set {
				this.zinssaetzeSollzinsField = value;
				if (value != null) 
				{
					ManageObjectState(AktionArt.Aendern, false);
					value.Parent = this;
				}
			}
		}

		/// <summary>
		/// Element Zinssaetze.Habenzins.
		/// </summary>
		[System.Xml.Serialization.XmlElement("Zinssaetze.Habenzins")]
		public HistorieBankkontoZinssaetzeHabenzinsCollection ZinssaetzeHabenzins {
			get {
				return this.zinssaetzeHabenzinsField;
			}
			set {
				this.zinssaetzeHabenzinsField = value;
				if (value != null) 
				{
					ManageObjectState(AktionArt.Aendern, false);
					value.Parent = this;
				}
			}
		}

		/// <summary>
		/// Element Zinssaetze.Ueberziehungszins.
		/// </summary>
		[System.Xml.Serialization.XmlElement("Zinssaetze.Ueberziehungszins")]
		public HistorieBankkontoZinssaetzeUeberziehungszinsCollection ZinssaetzeUeberziehungszins {
			get {
				return this.zinssaetzeUeberziehungszinsField;
			}
			set {
				this.zinssaetzeUeberziehungszinsField = value;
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
		/// Provides fast access to the elternteilobjekt.
		/// </summary>
		[System.ComponentModel.Browsable(false), System.Xml.Serialization.XmlIgnore]
		public override IDataObject Parent {
			get {
				return base.Parent;
			}
			set{base.Parent = value;}
		}
		#endregion
		
		#region User Define
		#region HistorieBankkonto
		/// <summary>
		/// Get the related collection.
		/// </summary>
		/// <param name="key">Relation name.</param>
		/// <returns>Collection to the Relation key.</returns>
		public override IList GetCollection(string key) 
		{
			return SddHelper.GetCollection(this, collectionDictionary, key);
		}
		
		
		/// <summary>
		/// Add a collection to a relation.
		/// </summary>
		/// <param name="key">Relation name.</param>
		/// <param name="collection">The collection to add.</param>
		public override void AddCollection(string key, IList collection) 
		{
			if( !collectionDictionary.ContainsKey(key) ) collectionDictionary.Add(key, collection);
		}
		
		
		/// <summary>
		/// Set Flag to indicate that the object has changed.
		/// </summary>
		/// <param name="info">Describe the action.</param>
		public override void NotifyPropertyChanged(string info)
		{
			base.NotifyPropertyChanged(info);
		}
		
		
		/// <summary>
		/// Create an clone from the object.
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			return SddHelper.Clone(this);
		}
		/// <summary>
		/// Create an clone from the object for the cancel action.
		/// </summary>
		public override void BeginEdit()
		{
			if( _clone == null ) 
				_clone = (HistorieBankkonto)Clone();
		}
		/// <summary>
		/// Set the clone for the cancel action (reset).
		/// </summary>
		public override void EndEdit()
		{
			_clone = null;
		}
		/// <summary>
		/// Resets the current object with the values from the clone.
		/// </summary>
		public override void CancelEdit()
		{
			SddHelper.Copy(_clone, this);
			_clone = null;

			ManageObjectState(AktionArt.Aendern, true);

		}
		#endregion
		
		#region SDD
		/// <summary>
		/// Set metadata for the current action.
		/// </summary>
		/// <param name="typ">The action to set.</param>
		/// <param name="undo">Indicate if the action an Undo was.</param>
		public override void ManageObjectState(AktionArt typ, bool undo)
		{
			SddHelper.SetAction(typ, undo, this);
		}
		#endregion
		
		#region Delete
		/// <summary>
		/// Delete the current object from the parent collection.
		/// </summary>
		public override void Delete()
		{
			IList coll = GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.HistorieBankkonto");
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

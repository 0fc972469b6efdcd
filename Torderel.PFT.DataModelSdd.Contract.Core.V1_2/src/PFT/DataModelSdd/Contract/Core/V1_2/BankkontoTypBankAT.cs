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
	#region BankkontoTypBankAT
	/// <summary>
	/// Information about the bank 
	/// (Austria: bank  identifier and sender id).
	/// </summary>
	[Serializable]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.BankkontoTypBankAT")]
	[TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
	[ValidationKey("Torderel.PFT.DataModelSdd.Contract.Core.BankkontoTypBankAT")]
	[XmlSerializerAssembly]
	public class BankkontoTypBankAT : IDataObject, INotifyPropertyChanged
	{
		#region Memeber
		string bankkennungField;
		string absenderkennungField;
		
		IDataObject _parent;
		#endregion
		
		/// <summary>
		/// Element Bankkennung.
		/// </summary>
		[System.Xml.Serialization.XmlElement(IsNullable=true)]
		[SddFieldInfo(Style=SddFieldStyleEnum.String, ShortHandExpression="BEZ35", DeId="805", Description="Datenelement 805")]
		[Dataelement(805, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public string Bankkennung {
			get {
				return this.bankkennungField;
			}
			set {
                if (value != this.Bankkennung)
                {
                    ManageObjectState(AktionArt.Aendern, false);
				
					this.bankkennungField = value;
                    NotifyPropertyChanged("Bankkennung");
				}		
			}
		}

		/// <summary>
		/// Element Absenderkennung.
		/// </summary>
		[System.Xml.Serialization.XmlElement(IsNullable=true)]
		[SddFieldInfo(Style=SddFieldStyleEnum.String, ShortHandExpression="BEZ35", DeId="805", Description="Datenelement 805")]
		[Dataelement(805, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
		[TypeConverter(typeof(DataelementValueTypeConverter))]
		public string Absenderkennung {
			get {
				return this.absenderkennungField;
			}
			set {
                if (value != this.Absenderkennung)
                {
                    ManageObjectState(AktionArt.Aendern, false);
				
					this.absenderkennungField = value;
                    NotifyPropertyChanged("Absenderkennung");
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
		#endregion
		
		#region User Define
		#region BankkontoTypBankAT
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

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2 {
	/// <summary>
	/// Link for a party acting by office. ID names that party, and VertretenerID names the
	/// represented person or company.
	/// </summary>
	[global::System.SerializableAttribute()]
	[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.BeziehungTypParteiKraftAmtes")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.ComponentModel.TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
	[global::Torderel.Framework.Validation.ValidationKey(@"Torderel.PFT.DataModelSdd.Contract.Core.BeziehungTypParteiKraftAmtes")]
	[global::System.Xml.Serialization.XmlSerializerAssembly]
	public class BeziehungTypParteiKraftAmtes : global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, INotifyPropertyChanged {
		
		private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();

		private System.Guid idField;
		
		private System.Guid vertretenerIDField;
		
		private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public bool IDSpecified {
			get {
				return (this.ID != System.Guid.Empty);
			}
			set {
			}
		}
		
		[global::System.Xml.Serialization.XmlAttributeAttribute()]
		[global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.IsType, ShortHandExpression="GUID",DeId = "2358", Description="Datenelement 2358")]
		[global::Torderel.Framework.Dataelements.Dataelement(2358, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
		public System.Guid ID {
			get {
				return this.idField;
			}
			set {
				// An unchanged value leaves the state alone and raises no event.
				if (value != this.ID) {
					// The state is recorded before the write, so the helper runs against the old
					// value.
					this.ManageObjectState(AktionArt.Aendern, false);
					this.idField = value;
					this.NotifyPropertyChanged("ID");
				}
			this.IDSpecified = true;
			}
		}
		
		[XmlIgnore()]
		public bool IsParteiKraftAmtesDefined {
			get {
				return (this.ID != System.Guid.Empty);
			}
		}
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public bool VertretenerIDSpecified {
			get {
				// An empty VertretenerID keeps this attribute out of the XML.
				return (this.VertretenerID != System.Guid.Empty);
			}
			set {
			}
		}
		
		/// <summary>
		/// This shares data element 2358 with ID.
		/// </summary>
		[global::System.Xml.Serialization.XmlAttributeAttribute()]
		[global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.IsType, ShortHandExpression="GUID",DeId = "2358", Description="Datenelement 2358")]
		[global::Torderel.Framework.Dataelements.Dataelement(2358, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
		public System.Guid VertretenerID {
			get {
				return this.vertretenerIDField;
			}
			set {
				if (value != this.VertretenerID) {
					this.ManageObjectState(AktionArt.Aendern, false);
					this.vertretenerIDField = value;
					this.NotifyPropertyChanged("VertretenerID");
				}
			// This is a no-op because the setter is empty.
			this.VertretenerIDSpecified = true;
			}
		}
		
		/// <summary>
		/// IsPersonDefined and IsUnternehmenDefined test the same condition, so both are true
		/// whenever VertretenerID is set.
		/// </summary>
		[XmlIgnore()]
		public bool IsPersonDefined {
			get {
				return (this.VertretenerID != System.Guid.Empty);
			}
		}
		
		[XmlIgnore()]
		public bool IsUnternehmenDefined {
			get {
				return (this.VertretenerID != System.Guid.Empty);
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public virtual global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
			get {
				return _parent;
			}
			set {
				_parent = value;
			}
		}
        
		/// <summary>
		/// For ID only a person lookup is offered. VertretenerID can be looked up as a person or as
		/// a company.
		/// </summary>
		public PersonTyp GetPersonByID() {
			if(ID == System.Guid.Empty) {
				return null;
			}
			if(Parent == null) {
				return default(PersonTyp);
			}
			// This throws if the collection under this key is missing or has a different type.
			return (((PersonTypCollection)(Parent.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.PersonTyp")))).GetByID(ID);
		}

		public PersonTyp GetPersonByVertretenerID() {
			if(VertretenerID == System.Guid.Empty) {
				return null;
			}
			if(Parent == null) {
				return default(PersonTyp);
			}
			return (((PersonTypCollection)(Parent.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.PersonTyp")))).GetByID(VertretenerID);
		}

		/// <summary>
		/// Returns null for an empty GUID or a missing parent. Otherwise the lookup runs in the
		/// company collection.
		/// </summary>
		public UnternehmenTyp GetUnternehmenByVertretenerID() {
			if(VertretenerID == System.Guid.Empty) {
				return null;
			}
			if(Parent == null) {
				return default(UnternehmenTyp);
			}
			return (((UnternehmenTypCollection)(Parent.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.UnternehmenTyp")))).GetByID(VertretenerID);
		}
		
		public virtual IList GetCollection(string key) {
			return SddHelper.GetCollection(this, collectionDictionary, key);
		}
		public virtual void AddCollection(string key, IList collection) {
			// A second AddCollection under an existing key is ignored.
			if(!collectionDictionary.ContainsKey(key)) {
				collectionDictionary.Add(key, collection);
			}
		}

		public virtual void NotifyPropertyChanged(String info) {
			 if (PropertyChanged != null) 
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
		}
		
		public virtual void ManageObjectState(AktionArt typ, bool undo) {
			SddHelper.SetAction(typ, undo, this);
		}
	}
}

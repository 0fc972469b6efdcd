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
	/// Link from a client to an invoice recipient, stored as one GUID that may name a person, a
	/// contact or a company in the parent's collections.
	/// </summary>
	[global::System.SerializableAttribute()]
	[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.BeziehungTypMandantRechnungsempfaenger")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.ComponentModel.TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
	[global::Torderel.Framework.Validation.ValidationKey(@"Torderel.PFT.DataModelSdd.Contract.Core.BeziehungTypMandantRechnungsempfaenger")]
	[global::System.Xml.Serialization.XmlSerializerAssembly]
	public class BeziehungTypMandantRechnungsempfaenger : global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, INotifyPropertyChanged {
		
		private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();

		private System.Guid idField;
		
		private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public bool IDSpecified {
			get {
				// XmlSerializer writes the ID attribute only when this returns true, so an empty
				// GUID is left out of the XML.
				return (this.ID != System.Guid.Empty);
			}
			// The setter does nothing; the flag is always derived from ID. It exists so the
			// serializer can assign it without error.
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
				// Assigning the same value does nothing: no state change and no PropertyChanged
				// event.
				if (value != this.ID) {
					// The edit state is recorded before the field changes, so the helper sees the
					// object as it was before the edit.
					this.ManageObjectState(AktionArt.Aendern, false);
					this.idField = value;
					this.NotifyPropertyChanged("ID");
				}
			// This has no effect, because the setter ignores its value.
			this.IDSpecified = true;
			}
		}
		
		[XmlIgnore()]
		public bool IsRechnungsempfaengerDefined {
			get {
				return (this.ID != System.Guid.Empty);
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
		/// Returns null when ID is empty or when there is no parent. Otherwise the lookup runs in
		/// the parent's PersonTyp collection.
		/// </summary>
		public PersonTyp GetPersonByID() {
			if(ID == System.Guid.Empty) {
				return null;
			}
			if(Parent == null) {
				return default(PersonTyp);
			}
			// The cast assumes the parent returns a PersonTypCollection under this key. Any other
			// type throws InvalidCastException, and a null result throws NullReferenceException on
			// GetByID.
			return (((PersonTypCollection)(Parent.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.PersonTyp")))).GetByID(ID);
		}

		public KontaktTyp GetKontaktByID() {
			if(ID == System.Guid.Empty) {
				return null;
			}
			if(Parent == null) {
				return default(KontaktTyp);
			}
			return (((KontaktTypCollection)(Parent.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.KontaktTyp")))).GetByID(ID);
		}

		public UnternehmenTyp GetUnternehmenByID() {
			if(ID == System.Guid.Empty) {
				return null;
			}
			if(Parent == null) {
				return default(UnternehmenTyp);
			}
			return (((UnternehmenTypCollection)(Parent.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.UnternehmenTyp")))).GetByID(ID);
		}
		
		/// <summary>
		/// Lookup, and creation where needed, is delegated to SddHelper, which gets this instance
		/// and the local dictionary.
		/// </summary>
		public virtual IList GetCollection(string key) {
			return SddHelper.GetCollection(this, collectionDictionary, key);
		}
		public virtual void AddCollection(string key, IList collection) {
			// The first collection added under a key stays. Later adds under the same key are
			// ignored without error.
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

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
	/// Link with two GUIDs: ID for the authorised party, and VollmachtErteilenderID for the party
	/// granting authority, which may be a person or a company.
	/// </summary>
	[global::System.SerializableAttribute()]
	[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.BeziehungTypMitwirkungsBevollmaechtigter")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.ComponentModel.TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
	[global::Torderel.Framework.Validation.ValidationKey(@"Torderel.PFT.DataModelSdd.Contract.Core.BeziehungTypMitwirkungsBevollmaechtigter")]
	[global::System.Xml.Serialization.XmlSerializerAssembly]
	public class BeziehungTypMitwirkungsBevollmaechtigter : global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, INotifyPropertyChanged {
		
		private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();

		private System.Guid idField;
		
		private System.Guid vollmachtErteilenderIDField;
		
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
				// An equal value is ignored, so repeated assignments do not mark the record as
				// changed.
				if (value != this.ID) {
					// The edit state is set before the new value is stored.
					this.ManageObjectState(AktionArt.Aendern, false);
					this.idField = value;
					this.NotifyPropertyChanged("ID");
				}
			this.IDSpecified = true;
			}
		}
		
		[XmlIgnore()]
		public bool IsMitwirkungsBevollmaechtigterDefined {
			get {
				return (this.ID != System.Guid.Empty);
			}
		}
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public bool VollmachtErteilenderIDSpecified {
			get {
				// This drives XmlSerializer: an empty GUID is not written as an attribute.
				return (this.VollmachtErteilenderID != System.Guid.Empty);
			}
			set {
			}
		}
		
		/// <summary>
		/// This carries the same data element number as ID. The two attributes differ only by
		/// property name.
		/// </summary>
		[global::System.Xml.Serialization.XmlAttributeAttribute()]
		[global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.IsType, ShortHandExpression="GUID",DeId = "2358", Description="Datenelement 2358")]
		[global::Torderel.Framework.Dataelements.Dataelement(2358, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
		public System.Guid VollmachtErteilenderID {
			get {
				return this.vollmachtErteilenderIDField;
			}
			set {
				if (value != this.VollmachtErteilenderID) {
					this.ManageObjectState(AktionArt.Aendern, false);
					this.vollmachtErteilenderIDField = value;
					this.NotifyPropertyChanged("VollmachtErteilenderID");
				}
			// This has no effect. The Specified flag always follows the GUID.
			this.VollmachtErteilenderIDSpecified = true;
			}
		}
		
		/// <summary>
		/// This has the same test as IsUnternehmenDefined. Both are true for any non-empty GUID, so
		/// neither tells a person from a company.
		/// </summary>
		[XmlIgnore()]
		public bool IsPersonDefined {
			get {
				return (this.VollmachtErteilenderID != System.Guid.Empty);
			}
		}
		
		[XmlIgnore()]
		public bool IsUnternehmenDefined {
			get {
				return (this.VollmachtErteilenderID != System.Guid.Empty);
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
		/// The ID lookups and the VollmachtErteilenderID lookups below share the same guards: an
		/// empty GUID or a missing parent gives null.
		/// </summary>
		public PersonTyp GetPersonByID() {
			if(ID == System.Guid.Empty) {
				return null;
			}
			if(Parent == null) {
				return default(PersonTyp);
			}
			// The cast fails if the parent does not hold a PersonTypCollection under this key.
			return (((PersonTypCollection)(Parent.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.PersonTyp")))).GetByID(ID);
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
		/// The same GUID can be looked up both as a person and as a company. The caller must check
		/// which lookup returns a match.
		/// </summary>
		public PersonTyp GetPersonByVollmachtErteilenderID() {
			if(VollmachtErteilenderID == System.Guid.Empty) {
				return null;
			}
			if(Parent == null) {
				return default(PersonTyp);
			}
			return (((PersonTypCollection)(Parent.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.PersonTyp")))).GetByID(VollmachtErteilenderID);
		}

		public UnternehmenTyp GetUnternehmenByVollmachtErteilenderID() {
			if(VollmachtErteilenderID == System.Guid.Empty) {
				return null;
			}
			if(Parent == null) {
				return default(UnternehmenTyp);
			}
			return (((UnternehmenTypCollection)(Parent.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.UnternehmenTyp")))).GetByID(VollmachtErteilenderID);
		}
		
		public virtual IList GetCollection(string key) {
			return SddHelper.GetCollection(this, collectionDictionary, key);
		}
		public virtual void AddCollection(string key, IList collection) {
			// Duplicate keys are skipped without error, and the first registration wins.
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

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
	/// Lawyer link. ID names the lawyer and VertretenerID the represented party. Each GUID can be
	/// resolved as a person or as a company.
	/// </summary>
	[global::System.SerializableAttribute()]
	[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.BeziehungTypRechtsanwalt")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.ComponentModel.TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
	[global::Torderel.Framework.Validation.ValidationKey(@"Torderel.PFT.DataModelSdd.Contract.Core.BeziehungTypRechtsanwalt")]
	[global::System.Xml.Serialization.XmlSerializerAssembly]
	public class BeziehungTypRechtsanwalt : global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, INotifyPropertyChanged {
		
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
				// Same-value assignments are ignored, with no state change and no event.
				if (value != this.ID) {
					// The change is marked before the field is written.
					this.ManageObjectState(AktionArt.Aendern, false);
					this.idField = value;
					this.NotifyPropertyChanged("ID");
				}
			// This does nothing. IDSpecified always reflects whether ID is non-empty.
			this.IDSpecified = true;
			}
		}
		
		[XmlIgnore()]
		public bool IsRechtsanwaltDefined {
			get {
				return (this.ID != System.Guid.Empty);
			}
		}
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public bool VertretenerIDSpecified {
			get {
				// XmlSerializer omits the VertretenerID attribute while this returns false, which
				// happens for an empty GUID.
				return (this.VertretenerID != System.Guid.Empty);
			}
			set {
			}
		}
		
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
			this.VertretenerIDSpecified = true;
			}
		}
		
		/// <summary>
		/// This is identical to IsUnternehmenDefined. A non-empty GUID makes both true, whichever
		/// kind of party it points to.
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
		/// Each lookup returns null for an empty GUID or a missing parent. Otherwise it casts the
		/// parent's collection and searches it by that GUID.
		/// </summary>
		public PersonTyp GetPersonByID() {
			if(ID == System.Guid.Empty) {
				return null;
			}
			if(Parent == null) {
				return default(PersonTyp);
			}
			// An absent or differently typed collection under this key throws here.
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
		/// The caller has to try both the person and the company lookup to find what VertretenerID
		/// refers to.
		/// </summary>
		public PersonTyp GetPersonByVertretenerID() {
			if(VertretenerID == System.Guid.Empty) {
				return null;
			}
			if(Parent == null) {
				return default(PersonTyp);
			}
			return (((PersonTypCollection)(Parent.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.PersonTyp")))).GetByID(VertretenerID);
		}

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
			// Only the first collection stored per key is kept.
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

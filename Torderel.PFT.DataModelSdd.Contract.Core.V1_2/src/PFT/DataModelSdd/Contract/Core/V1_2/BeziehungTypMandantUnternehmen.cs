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
	/// Link from a client to a company, with a byte flag stored next to it. Only the company lookup
	/// is offered for the ID.
	/// </summary>
	[global::System.SerializableAttribute()]
	[global::System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.BeziehungTypMandantUnternehmen")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.ComponentModel.TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
	[global::Torderel.Framework.Validation.ValidationKey(@"Torderel.PFT.DataModelSdd.Contract.Core.BeziehungTypMandantUnternehmen")]
	[global::System.Xml.Serialization.XmlSerializerAssembly]
	public class BeziehungTypMandantUnternehmen : global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, INotifyPropertyChanged {
		
		private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();
		
		private byte istBeraterBevollmaechtigtField;

		private System.Guid idField;
		
		private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
		
		public BeziehungTypMandantUnternehmen() {
			// Starts at 0, the same as the byte default, so the flag begins unset.
			this.istBeraterBevollmaechtigtField = ((byte)(0));
		}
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
				// A setter call with the unchanged value raises no event and leaves the edit state
				// untouched.
				if (value != this.ID) {
					// The change is marked before the field is written, so the helper runs while
					// the old value is still present.
					this.ManageObjectState(AktionArt.Aendern, false);
					this.idField = value;
					this.NotifyPropertyChanged("ID");
				}
			// This is a no-op, because IDSpecified has an empty setter and is computed from ID.
			this.IDSpecified = true;
			}
		}
		
		[XmlIgnore()]
		public bool IsUnternehmenDefined {
			get {
				return (this.ID != System.Guid.Empty);
			}
		}
		
		/// <summary>
		/// The flag is a byte with a BOOL shorthand rather than a bool. The type converter is
		/// responsible for display and conversion.
		/// </summary>
		[global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfo(Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.IsType, ShortHandExpression="BOOL",DeId = "2328", Description="Datenelement 2328")]
		[global::Torderel.Framework.Dataelements.Dataelement(2328, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
		[global::System.ComponentModel.TypeConverter(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
		public byte IstBeraterBevollmaechtigt {
			get {
				return this.istBeraterBevollmaechtigtField;
			}
			set {
				// Unlike ID, this property has no Specified companion, so the value is always
				// serialized, including 0.
				if (value != this.IstBeraterBevollmaechtigt) {
					this.ManageObjectState(AktionArt.Aendern, false);
					this.istBeraterBevollmaechtigtField = value;
					this.NotifyPropertyChanged("IstBeraterBevollmaechtigt");
				}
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
		/// Returns null for an empty ID or a missing parent. Otherwise the ID is looked up in the
		/// parent's company collection.
		/// </summary>
		public UnternehmenTyp GetUnternehmenByID() {
			if(ID == System.Guid.Empty) {
				return null;
			}
			if(Parent == null) {
				return default(UnternehmenTyp);
			}
			// This throws if the parent's collection under this key is absent or is not an
			// UnternehmenTypCollection.
			return (((UnternehmenTypCollection)(Parent.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.UnternehmenTyp")))).GetByID(ID);
		}
		
		public virtual IList GetCollection(string key) {
			return SddHelper.GetCollection(this, collectionDictionary, key);
		}
		public virtual void AddCollection(string key, IList collection) {
			// When a key is registered twice, the collection registered first is kept.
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

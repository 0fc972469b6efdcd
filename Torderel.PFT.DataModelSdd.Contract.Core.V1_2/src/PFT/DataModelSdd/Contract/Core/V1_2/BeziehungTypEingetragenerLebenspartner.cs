using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2
{
  /// <summary>
	/// XML-Repräsentation eines BeziehungTypEingetragenerLebenspartner-Objektes.
	/// </summary>
	// Designer-Kompatibilität
	[TypeDescriptionProvider(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
	// Framework-Annotation
	[Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.BeziehungTypEingetragenerLebenspartner")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.BeziehungTypEingetragenerLebenspartner")]
	[System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
	public class BeziehungTypEingetragenerLebenspartner : IDataObject, INotifyPropertyChanged {
		#region member vars
		
		private System.Guid iDField;
		
		private System.Guid partnerIDField;
		
		private IDataObject _parent;
		#endregion
		
		#region properties
		
		///<summary>
		///Diese Eigenschaft ist nicht für Entwickler bestimmt.
		///Sie wird intern verwendet, um die Länge der Liste SDD_BeziehungTypEingetragenerLebenspartner::ID nullbasiert zu bestimmen.
		///</summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		[XmlIgnore()]
		public bool IDSpecified {
			get {
				//Die Guid wird immer gelesen
				return !(ID.Equals(Guid.Empty));
			}
			set {
				//Siehe Getter
			}
		}
		///<summary>
		///Der Wert für Datenelement 2358 
		///</summary>
		[XmlAttribute()]
		[SddFieldInfo(Style = SddFieldStyleEnum.AsProperty, ShortHandExpression = "GUID", DeId = "2358", Description = "Datenelement 2358")]
		[global::Torderel.Framework.Dataelements.DataelementAttribute(2358, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
		public System.Guid ID {
			get {
				return this.iDField;
			}
			set {
				if ((value != this.ID)) {
						ManageObjectState(AktionArt.Aendern, false);
					this.iDField = value;
					NotifyPropertyChanged("ID");
				}
				IDSpecified = true;
			}
		}
		
		/// <summary>
		/// BeziehungOhneFamilienname-Element besitzt keine Werte-Sub-Elemente.
		/// Mit dieser Eigenschaft kann geprüft werden, ob ein BeziehungOhneFamilienname-Element gesetzt wurde.
		/// </summary>	
		[XmlIgnore()]
		public bool IsEingetragenerLebenspartnerDefined {
			get {
				// Die Guid wird immer gelesen
				return !(ID.Equals(Guid.Empty));
			}
		}
		
		///<summary>
		///Diese Eigenschaft ist nicht für Entwickler bestimmt.
		///Sie wird intern verwendet, um die Länge der Liste SDD_PartnerID nullbasiert zu bestimmen.
		///</summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		[XmlIgnore()]
		public bool PartnerIDSpecified {
			get {
				//Die Guid wird immer gelesen
				return !(PartnerID.Equals(Guid.Empty));
			}
			set {
				//Siehe Getter
			}
		}
		///<summary>
		///Der Wert für Datenelement 2358 
		///</summary>
		[XmlAttribute()]
		[SddFieldInfo(Style = SddFieldStyleEnum.AsProperty, ShortHandExpression = "GUID", DeId = "2358", Description = "Datenelement 2358")]
		[global::Torderel.Framework.Dataelements.DataelementAttribute(2358, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
		public System.Guid PartnerID {
			get {
				return this.partnerIDField;
			}
			set {
				if ((value != this.PartnerID)) {
						ManageObjectState(AktionArt.Aendern, false);
					this.partnerIDField = value;
					NotifyPropertyChanged("PartnerID");
				}
				PartnerIDSpecified = true;
			}
		}
		
		/// <summary>
		/// BeziehungMitFamilienname-Element besitzt keine Werte-Sub-Elemente.
		/// Mit dieser Eigenschaft kann geprüft werden, ob ein BeziehungMitFamilienname-Element gesetzt wurde.
		/// </summary>	
		[XmlIgnore()]
		public bool IsPersonDefined {
			get {
				// Die Guid wird immer gelesen
				return !(PartnerID.Equals(Guid.Empty));
			}
		}
		
    /// <summary>Gets or sets the owning object of the current SddElement.</summary>
    [XmlIgnore()]
    [System.ComponentModel.Browsable(false)]
    public virtual IDataObject Parent {
      get {
        return this._parent;
      }
      set {
        this._parent = value;
      }
    }

		#endregion
		
		/// <summary>Occurs when a property value changes.</summary>
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
		/// Findet ein PersonTyp ueber die ID zum aktuellen Objekt.
		/// </summary>
    /// <returns>Die gefundene Instanz von PersonTyp</returns>
		public PersonTyp GetPersonByID() {
			if (ID == Guid.Empty) {
				return null;
			}
			
			if (Parent == null) {
				return null;
			}
			
			return ((PersonTypCollection)(Parent.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.PersonTyp"))).GetByID(ID);
		}
		
		/// <summary>
		/// Findet ein PersonTyp ueber die PartnerID zum aktuellen Objekt.
		/// </summary>
    /// <returns>Die gefundene Instanz von PersonTyp</returns>
		public PersonTyp GetPersonByPartnerID() {
			if (PartnerID == Guid.Empty) {
				return null;
			}
			
			if (Parent == null) {
				return null;
			}
			
			return ((PersonTypCollection)(Parent.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.PersonTyp"))).GetByID(PartnerID);
		}

        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();

        /// <summary>
        /// Ermittelt von dem angegebenen Schlüssel die angehängte Collection.
        /// </summary>
        /// <param name="key">Der Schlüssel, dessen angehängte Collection ermittelt werden soll.</param>
        /// <returns>Die Collection, wenn diese angehängt ist, ansonsten null</returns>
        public virtual IList GetCollection(string key)
        {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }

        /// <summary>
        /// Hängt eine Collection an einen Schlüssel.
        /// </summary>
        /// <param name="key">Der Schlüssel, an dem die Collection angehängt wird.</param>
        /// <param name="collection">Die Collection, welche angehängt werden soll.</param>
        public virtual void AddCollection(string key, IList collection)
        {
            if (!this.collectionDictionary.ContainsKey(key))
            {
                this.collectionDictionary.Add(key, collection);
            }
        }

        /// <summary>
        /// Eine Methode, um einen Event auszulösen.
        /// </summary>
        /// <param name="info">Die geänderte Property.</param>
        public virtual void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// Methode zum Setzen des Objekt-Zustandes.
        /// </summary>
        /// <param name="typ">AktionArt</param>
        /// <param name="undo">undo</param>
        public virtual void ManageObjectState(AktionArt typ, bool undo)
        {
            SddHelper.SetAction(typ, undo, this);
        }
    }
}

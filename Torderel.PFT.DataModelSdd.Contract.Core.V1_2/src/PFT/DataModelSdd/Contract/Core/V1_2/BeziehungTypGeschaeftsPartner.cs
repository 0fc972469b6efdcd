using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2
{
  /// <summary>
	/// XML-Repräsentation eines BeziehungTypGeschaeftsPartner-Objektes.
	/// </summary>
	// Designer-Kompatibilität
	[TypeDescriptionProvider(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
	// Framework-Annotation
	[Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.BeziehungTypGeschaeftsPartner")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.BeziehungTypGeschaeftsPartner")]
	[System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
	public class BeziehungTypGeschaeftsPartner : IDataObject, INotifyPropertyChanged {
		#region member vars
		
		private object itemField;
		
		private System.Guid firmenIDField;
		
		private System.DateTime aenderungsTimestampField;
		
		private bool aenderungsTimestampFieldSpecified;
		
		private IDataObject _parent;
		#endregion
		
		#region properties
		
    /// <summary>Gets or sets the Choice property.</summary>
    [XmlElement(typeof(BeziehungTypGeschaeftsPartnerKunde), ElementName="Kunde")]
    [XmlElement(typeof(BeziehungTypGeschaeftsPartnerLieferant), ElementName="Lieferant")]
    public object Item {
      get {
        return this.itemField;
      }
      set {
        if ((value != this.Item))
        {
          ManageObjectState(AktionArt.Aendern, false);
          this.itemField = value;
          if (((null != value) && (typeof(BeziehungTypGeschaeftsPartnerKunde) == value.GetType())))
          {
            ((BeziehungTypGeschaeftsPartnerKunde)(value)).Parent = (IDataObject)this;
          }
          if (((null != value) && (typeof(BeziehungTypGeschaeftsPartnerLieferant) == value.GetType())))
          {
            ((BeziehungTypGeschaeftsPartnerLieferant)(value)).Parent = (IDataObject)this;
          }
          NotifyPropertyChanged("Item");
        }
      }
    }

    ///<summary>
		///Diese Eigenschaft ist nicht für Entwickler bestimmt.
		///Sie wird intern verwendet, um die Länge der Liste SDD_BeziehungTypGeschaeftsPartner::FirmenID nullbasiert zu bestimmen.
		///</summary>
		[System.ComponentModel.BrowsableAttribute(false)]
		[XmlIgnore()]
		public bool FirmenIDSpecified {
			get {
				//Die Guid wird immer gelesen
				return !(FirmenID.Equals(Guid.Empty));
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
		public System.Guid FirmenID {
			get {
				return this.firmenIDField;
			}
			set {
				if ((value != this.FirmenID)) {
						ManageObjectState(AktionArt.Aendern, false);
					this.firmenIDField = value;
					NotifyPropertyChanged("FirmenID");
				}
				FirmenIDSpecified = true;
			}
		}
		
		/// <summary>
		/// BeziehungMitFamilienname-Element besitzt keine Werte-Sub-Elemente.
		/// Mit dieser Eigenschaft kann geprüft werden, ob ein BeziehungMitFamilienname-Element gesetzt wurde.
		/// </summary>	
		[XmlIgnore()]
		public bool IsMandantDefined {
			get {
				// Die Guid wird immer gelesen
				return !(FirmenID.Equals(Guid.Empty));
			}
		}
		
		///<summary>
		///Der Wert für Datenelement 692 
		///
		///Interval: Formatierte Zeit (HH:MM:SS)
		///Precision: Sekunde
		///
		///
		///</summary>
		[XmlAttribute()]
		[SddFieldInfo(Style = SddFieldStyleEnum.AsElement, ShortHandExpression = "TIME_S", DeId = "692", Description = "Datenelement 692")]
		[global::Torderel.Framework.Dataelements.DataelementAttribute(692, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
		[TypeConverter(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
		public System.DateTime AenderungsTimestamp {
			get {
				return this.aenderungsTimestampField;
			}
			set {
				if ((value != this.AenderungsTimestamp)) {
						ManageObjectState(AktionArt.Aendern, false);
					this.aenderungsTimestampField = value;
					NotifyPropertyChanged("AenderungsTimestamp");
				}
				AenderungsTimestampSpecified = true;
			}
		}
		
		///<summary>
		///Diese Eigenschaft ist nicht für Entwickler bestimmt.
		///Sie wird intern verwendet, um die Länge der Liste SDD_BeziehungTypGeschaeftsPartner::AenderungsTimestamp nullbasiert zu bestimmen.
		///</summary>
		[XmlIgnore()]
		public bool AenderungsTimestampSpecified {
			get {
				return this.aenderungsTimestampFieldSpecified;
			}
			set {
				this.aenderungsTimestampFieldSpecified = value;
			}
		}
		
		/// <summary>
		/// Der Getter dieser Eigenschaft liefert das Item, sofern vom Typ 'BeziehungTypGeschaeftsPartnerKunde'. Wenn nicht, wird null zurück gegeben.
		/// Der Setter setzt Item auf den angegebenen value mit Typ 'BeziehungTypGeschaeftsPartnerKunde'.
		/// </summary>
		[XmlIgnore()]
		public BeziehungTypGeschaeftsPartnerKunde Kunde {
			get {
				if (((null != Item)
							&& (typeof(BeziehungTypGeschaeftsPartnerKunde) == Item.GetType()))) {
					return ((BeziehungTypGeschaeftsPartnerKunde)(Item));
				}
				else {
					return null;
				}
			}
			set {
				Item = value;
				if ((null != value)) {
						ManageObjectState(AktionArt.Aendern, false);
					value.Parent = this;
				}
			}
		}
		
		/// <summary>
		/// Der Getter dieser Eigenschaft liefert das Item, sofern vom Typ 'BeziehungTypGeschaeftsPartnerLieferant'. Wenn nicht, wird null zurück gegeben.
		/// Der Setter setzt Item auf den angegebenen value mit Typ 'BeziehungTypGeschaeftsPartnerLieferant'.
		/// </summary>
		[XmlIgnore()]
		public BeziehungTypGeschaeftsPartnerLieferant Lieferant {
			get {
				if (((null != Item)
							&& (typeof(BeziehungTypGeschaeftsPartnerLieferant) == Item.GetType()))) {
					return ((BeziehungTypGeschaeftsPartnerLieferant)(Item));
				}
				else {
					return null;
				}
			}
			set {
				Item = value;
				if ((null != value)) {
						ManageObjectState(AktionArt.Aendern, false);
					value.Parent = this;
				}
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
		/// Findet ein MandantTyp ueber die FirmenID zum aktuellen Objekt.
		/// </summary>
    /// <returns>Die gefundene Instanz von MandantTyp</returns>
		public MandantTyp GetMandantByFirmenID() {
			if (FirmenID == Guid.Empty) {
				return null;
			}
			
			if (Parent == null) {
				return null;
			}
			
			return ((MandantTypCollection)(Parent.GetCollection("Torderel.PFT.DataModelSdd.Contract.Core.V1_2.MandantTyp"))).GetByID(FirmenID);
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

namespace Torderel.Ixrenex.VVpro.ExternalComponents {
    using System.Xml.Serialization;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Xml;
    using Torderel.Sdd.BusinessCore.Interfaces;
    using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
    using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;
    
    
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/SDD/Browse/v01_2", TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseBankBasis")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.TypeDescriptionProviderAttribute(typeof(SddHyperTypeDescriptionProvider))]
    [global::System.Serializable()]
    public class BrowseBankBasis : IDataObject, INotifyPropertyChanged {
        
        /// <summary>
        /// Backing fields are written only through the setters, so notifications stay in step with
        /// stored values.
        /// </summary>
        private ulong nummerField;
        
        private string landField;
        
        private string bICField;
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(1826, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=((global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum)(1)), ShortHandExpression="ID10", DeId="1826", Description="Datenelement 1826")]
        public ulong Nummer {
            get {
                return this.nummerField;
            }
            set {
                // Raises PropertyChanged only on an actual change, so re-assigning the same value
                // is silent for bound views.
                if ((value != this.Nummer)) {
                    this.nummerField = value;
                    this.NotifyPropertyChanged("Nummer");
                }
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2119, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=((global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum)(1)), ShortHandExpression="NATISO", DeId="2119", Description="Datenelement 2119")]
        public string Land {
            get {
                return this.landField;
            }
            set {
                // String inequality compares by value. Null and empty string count as different
                // and both raise a notification.
                if ((value != this.Land)) {
                    this.landField = value;
                    this.NotifyPropertyChanged("Land");
                }
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2164, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=((global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum)(0)), ShortHandExpression="BIC", DeId="2164", Description="Datenelement 2164")]
        public string BIC {
            get {
                return this.bICField;
            }
            set {
                if ((value != this.BIC)) {
                    this.bICField = value;
                    this.NotifyPropertyChanged("BIC");
                }
            }
        }
        
        private global::System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new global::System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        private IDataObject _parent;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public virtual global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                // Plain reference with no notification; the child never registers itself with the
                // parent's collections.
                this._parent = value;
            }
        }
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual global::System.Collections.IList GetCollection(string key) {
            // Lookup of the named child collections is delegated to SddHelper, which is given this
            // object as owner together with its own dictionary.
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            // The first registration for a key wins; later calls with the same key are silently
            // ignored, without replacing the list or throwing. A null key would throw from
            // Dictionary.
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual void NotifyPropertyChanged(string info) {
            // Reads the event field and then invokes it. Without subscribers this is a no-op, so
            // setters may call it freely.
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
    }
    
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/SDD/Browse/v01_2", TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseBankverbindungVerwendungszweckBasis")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.TypeDescriptionProviderAttribute(typeof(SddHyperTypeDescriptionProvider))]
    [global::System.Serializable()]
    public class BrowseBankverbindungVerwendungszweckBasis : IDataObject, INotifyPropertyChanged {
        
        private byte artField;
        
        private System.DateTime aenderungsTimestampField;
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2715, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=((global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum)(1)), ShortHandExpression="VERWBANKVERB", DeId="2715", Description="Datenelement 2715")]
        public byte Art {
            get {
                return this.artField;
            }
            set {
                if ((value != this.Art)) {
                    this.artField = value;
                    this.NotifyPropertyChanged("Art");
                }
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(692, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=((global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum)(1)), ShortHandExpression="TIME_S", DeId="692", Description="Datenelement 692")]
        public System.DateTime AenderungsTimestamp {
            get {
                return this.aenderungsTimestampField;
            }
            set {
                // DateTime equality compares ticks only, so a value that differs just in Kind
                // raises no change.
                if ((value != this.AenderungsTimestamp)) {
                    this.aenderungsTimestampField = value;
                    this.NotifyPropertyChanged("AenderungsTimestamp");
                }
            }
        }
        
        private global::System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new global::System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        private IDataObject _parent;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public virtual global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual global::System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
    }
    
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/SDD/Browse/v01_2", TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseBeziehungBasis")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.TypeDescriptionProviderAttribute(typeof(SddHyperTypeDescriptionProvider))]
    [global::System.Serializable()]
    public class BrowseBeziehungBasis : IDataObject, INotifyPropertyChanged {
        
        private BrowseBeziehungBasisCollection beziehungenField;
        
        private System.Guid partnerIdField;
        
        private string rolleField;
        
        private string nameField;
        
        private string artIdField;
        
        private string artField;
        
        /// <summary>
        /// IsNullable=false: null entries are not written as nil elements.
        /// </summary>
        [global::System.Xml.Serialization.XmlArrayItemAttribute("Beziehung", IsNullable=false)]
        public BrowseBeziehungBasisCollection Beziehungen {
            get {
                return this.beziehungenField;
            }
            // Replacing the collection does not clear Parent on the previous one, which keeps
            // pointing at this object. Parent is set before no notification, since this property
            // raises none.
            set {
                this.beziehungenField = value;
                // Null is allowed and leaves the object without Beziehungen. Only a non-null
                // collection is linked back to this parent.
                if ((value != null)) {
                    value.Parent = this;
                }
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public bool PartnerIdSpecified {
            get {
                // XmlSerializer writes the PartnerId attribute only when this is true, so an
                // all-empty Guid is never serialized. On read, an absent attribute leaves
                // PartnerId at Guid.Empty.
                return (this.PartnerId != System.Guid.Empty);
            }
            // Intentionally empty: the flag is derived from PartnerId, and XmlSerializer's attempt
            // to set it while reading is ignored.
            set {
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2358, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=((global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum)(1)), ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358")]
        public System.Guid PartnerId {
            get {
                return this.partnerIdField;
            }
            set {
                if ((value != this.PartnerId)) {
                    this.partnerIdField = value;
                    this.NotifyPropertyChanged("PartnerId");
                }
                // Empty setter: this assignment has no effect, and PartnerIdSpecified follows only
                // from whether PartnerId differs from Guid.Empty. Setting PartnerId to Guid.Empty
                // therefore drops the attribute from the XML.
                this.PartnerIdSpecified = true;
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2756, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=((global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum)(1)), ShortHandExpression="BEZIEHROL", DeId="2756", Description="Datenelement 2756")]
        public string Rolle {
            get {
                return this.rolleField;
            }
            set {
                if ((value != this.Rolle)) {
                    this.rolleField = value;
                    this.NotifyPropertyChanged("Rolle");
                }
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2750, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=((global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum)(1)), ShortHandExpression="NAME", DeId="2750", Description="Datenelement 2750")]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                if ((value != this.Name)) {
                    this.nameField = value;
                    this.NotifyPropertyChanged("Name");
                }
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2757, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=((global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum)(1)), ShortHandExpression="BEZIEHART", DeId="2757", Description="Datenelement 2757")]
        public string ArtId {
            get {
                return this.artIdField;
            }
            set {
                if ((value != this.ArtId)) {
                    this.artIdField = value;
                    this.NotifyPropertyChanged("ArtId");
                }
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2755, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=((global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum)(1)), ShortHandExpression="BEZIEH", DeId="2755", Description="Datenelement 2755")]
        public string Art {
            get {
                return this.artField;
            }
            set {
                if ((value != this.Art)) {
                    this.artField = value;
                    this.NotifyPropertyChanged("Art");
                }
            }
        }
        
        private global::System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new global::System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        private IDataObject _parent;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public virtual global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual global::System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
    }
    
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/SDD/Browse/v01_2", TypeName="Torderel.VC.Contract.SddBrowse.V1_2.SchnellInformationenKontakt")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.TypeDescriptionProviderAttribute(typeof(SddHyperTypeDescriptionProvider))]
    [global::System.Serializable()]
    public class SchnellInformationenKontakt : BrowseKontaktInformation, INotifyPropertyChanged {
        
        /// <summary>
        /// This class keeps its own dictionary, which hides the base class's store. Collections
        /// registered through these overrides are not visible to base code that uses its own field.
        /// </summary>
        private global::System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new global::System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public override global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return base.Parent;
            }
            set {
                // Pure pass-through: parent storage stays in the base class. XmlIgnore and
                // Browsable(false) are re-declared so that neither serialization nor the property
                // grid sees it.
                base.Parent = value;
            }
        }
        
        public override global::System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public override void AddCollection(string key, System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public override void NotifyPropertyChanged(string info) {
            // Delegates so subscribers to the base event receive notifications raised through this
            // type.
            base.NotifyPropertyChanged(info);
        }
    }
    
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/SDD/Browse/v01_2", TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseKundeDetail")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.TypeDescriptionProviderAttribute(typeof(SddHyperTypeDescriptionProvider))]
    [global::System.Serializable()]
    public class BrowseKundeDetail : IDataObject, INotifyPropertyChanged {
        
        private byte typField;
        
        private bool typFieldSpecified;
        
        private string nummerField;
        
        private BrowseKontaktBasis kontaktField;
        
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2771, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=((global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum)(0)), ShortHandExpression="KUNDETYP", DeId="2771", Description="Datenelement 2771")]
        public byte Typ {
            get {
                return this.typField;
            }
            set {
                if ((value != this.Typ)) {
                    this.typField = value;
                    this.NotifyPropertyChanged("Typ");
                }
                // Unlike the Guid flags, this flag is stored, so it is set even when Typ keeps its
                // value. Assigning 0 therefore still marks Typ as present, and it gets serialized.
                this.TypSpecified = true;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypSpecified {
            get {
                return this.typFieldSpecified;
            }
            set {
                this.typFieldSpecified = value;
            }
        }
        
        [global::Torderel.Framework.Dataelements.DataelementAttribute(1675, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=((global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum)(0)), ShortHandExpression="KUNDENNR", DeId="1675", Description="Datenelement 1675")]
        public string Nummer {
            get {
                return this.nummerField;
            }
            set {
                if ((value != this.Nummer)) {
                    this.nummerField = value;
                    this.NotifyPropertyChanged("Nummer");
                }
            }
        }
        
        public BrowseKontaktBasis Kontakt {
            get {
                return this.kontaktField;
            }
            set {
                // No change notification and no equality check; assigning the same Kontakt again
                // just re-sets its Parent.
                this.kontaktField = value;
                if ((value != null)) {
                    value.Parent = this;
                }
            }
        }
        
        private global::System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new global::System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        private IDataObject _parent;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public virtual global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual global::System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
    }
    
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/SDD/Browse/v01_2", TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseGeschaeftspartnerDetail")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.TypeDescriptionProviderAttribute(typeof(SddHyperTypeDescriptionProvider))]
    [global::System.Serializable()]
    public class BrowseGeschaeftspartnerDetail : IDataObject, INotifyPropertyChanged {
        
        private string beziehungsArtIdField;
        
        private string beziehungsArtField;
        
        private object itemField;
        
        private System.Guid idField;
        
        private System.Guid firmenIDField;
        
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2757, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=((global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum)(0)), ShortHandExpression="BEZIEHART", DeId="2757", Description="Datenelement 2757")]
        public string BeziehungsArtId {
            get {
                return this.beziehungsArtIdField;
            }
            set {
                if ((value != this.BeziehungsArtId)) {
                    this.beziehungsArtIdField = value;
                    this.NotifyPropertyChanged("BeziehungsArtId");
                }
            }
        }
        
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2755, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [global::System.ComponentModel.TypeConverterAttribute(typeof(global::Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=((global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum)(0)), ShortHandExpression="BEZIEH", DeId="2755", Description="Datenelement 2755")]
        public string BeziehungsArt {
            get {
                return this.beziehungsArtField;
            }
            set {
                if ((value != this.BeziehungsArt)) {
                    this.beziehungsArtField = value;
                    this.NotifyPropertyChanged("BeziehungsArt");
                }
            }
        }
        
        /// <summary>
        /// XML choice: the element name Kunde or Lieferant determines which detail type is read
        /// into Item.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute("Kunde", typeof(BrowseKundeDetail))]
        [global::System.Xml.Serialization.XmlElementAttribute("Lieferant", typeof(BrowseLieferantDetail))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                // Reference comparison for object: assigning the same instance again neither
                // re-parents it nor raises Item.
                if ((value != this.Item)) {
                    this.itemField = value;
                    // Exact type check, not "is": a subclass of either detail type is stored in
                    // Item but is not re-parented here.
                    if (((value != null) && (typeof(BrowseKundeDetail) == value.GetType()))) {
                        ((BrowseKundeDetail)(value)).Parent = this;
                    }
                    if (((value != null) && (typeof(BrowseLieferantDetail) == value.GetType()))) {
                        ((BrowseLieferantDetail)(value)).Parent = this;
                    }
                    // Raised only for Item; binding to Kunde or Lieferant receives no change
                    // notice of its own.
                    this.NotifyPropertyChanged("Item");
                }
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public bool IDSpecified {
            get {
                // Derived, not stored: XmlSerializer emits the ID attribute only for a non-empty
                // Guid.
                return (this.ID != System.Guid.Empty);
            }
            set {
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2358, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=((global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum)(1)), ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358")]
        public System.Guid ID {
            get {
                return this.idField;
            }
            set {
                if ((value != this.ID)) {
                    this.idField = value;
                    this.NotifyPropertyChanged("ID");
                }
                // The empty IDSpecified setter ignores this assignment, so ID is written only when
                // it is not Guid.Empty.
                this.IDSpecified = true;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public bool FirmenIDSpecified {
            get {
                // Derived from FirmenID, so the setter below cannot force an empty Guid into the
                // XML.
                return (this.FirmenID != System.Guid.Empty);
            }
            set {
            }
        }
        
        [global::System.Xml.Serialization.XmlAttributeAttribute()]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2358, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=((global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum)(1)), ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358")]
        public System.Guid FirmenID {
            get {
                return this.firmenIDField;
            }
            set {
                if ((value != this.FirmenID)) {
                    this.firmenIDField = value;
                    this.NotifyPropertyChanged("FirmenID");
                }
                // As with ID, FirmenID with value Guid.Empty is left out of the XML despite this
                // assignment.
                this.FirmenIDSpecified = true;
            }
        }
        
        private global::System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new global::System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        private IDataObject _parent;
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public virtual global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public BrowseKundeDetail Kunde {
            get {
                // Returns null when Item holds the other choice (Lieferant) or nothing. Exact type
                // match, so subclasses also give null.
                if (((this.Item != null) 
                            && (typeof(BrowseKundeDetail) == this.Item.GetType()))) {
                    return ((BrowseKundeDetail)(this.Item));
                }
                return null;
            }
            set {
                // Replaces Item whatever it held before. Setting null here also clears a
                // Lieferant.
                this.Item = value;
            }
        }
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        public BrowseLieferantDetail Lieferant {
            get {
                if (((this.Item != null) 
                            && (typeof(BrowseLieferantDetail) == this.Item.GetType()))) {
                    return ((BrowseLieferantDetail)(this.Item));
                }
                return null;
            }
            set {
                // Shares Item with Kunde, so setting a Lieferant discards any Kunde, and setting
                // null clears either one.
                this.Item = value;
            }
        }
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        public virtual global::System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
    }
}

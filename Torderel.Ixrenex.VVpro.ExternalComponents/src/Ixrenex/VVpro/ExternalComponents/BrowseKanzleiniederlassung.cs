namespace Torderel.Ixrenex.VVpro.ExternalComponents {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.de/SDD/Browse/v01_2", TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseKanzleiniederlassung")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class BrowseKanzleiniederlassung : Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private ushort nummerField;
        
        private string bezeichnungField;
        
        private string kurzbezeichnungField;
        
        private BrowseKanzleiniederlassungZugeordneterMandantCollection zugeordneteMandantenField;
        
        private System.Guid idField;
        
        private uint reihenfolgeField;
        
        private byte statusField = 1;
        
        private System.DateTime aenderungsTimestampField;

        private bool aenderungsTimestampFieldSpecified;
        
        private System.Guid mandantIDderKanzleiField;

        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;

        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();

        #region Properties

        [Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="LFDNUM", DeId="446", Description="Datenelement 446", Style=Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.PAPERFORM)]
        [Torderel.Framework.Dataelements.DataelementAttribute(446, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public ushort Nummer {
            get {
                return this.nummerField;
            }
            set {
                if ((value != this.Nummer)) {
                    this.nummerField = value;
                    NotifyPropertyChanged("Nummer");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459", Style=Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.CLIENTKEY)]
        [Torderel.Framework.Dataelements.DataelementAttribute(459, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Bezeichnung {
            get {
                return this.bezeichnungField;
            }
            set {
                if ((value != this.Bezeichnung)) {
                    this.bezeichnungField = value;
                    NotifyPropertyChanged("Bezeichnung");
                }
            }
        }
        
        [Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="KBEZ10", DeId="462", Description="Datenelement 462", Style=Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.CLIENTKEY)]
        [Torderel.Framework.Dataelements.DataelementAttribute(462, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Kurzbezeichnung {
            get {
                return this.kurzbezeichnungField;
            }
            set {
                if ((value != this.Kurzbezeichnung)) {
                    this.kurzbezeichnungField = value;
                    NotifyPropertyChanged("Kurzbezeichnung");
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ZugeordneterMandant", IsNullable=false)]
        public BrowseKanzleiniederlassungZugeordneterMandantCollection ZugeordneteMandanten {
            get {
                return this.zugeordneteMandantenField;
            }
            set {
                this.zugeordneteMandantenField = value;
                if ((value != null)) {
                    value.Parent = this;
                }
            }
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return (this.ID != System.Guid.Empty);
            }
            set {
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358", Style=Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.PAPERFORM)]
        [Torderel.Framework.Dataelements.DataelementAttribute(2358, "Torderel.VC.Contract.SddBrowse.V1_2")]
        public System.Guid ID {
            get {
                return this.idField;
            }
            set {
                if ((value != this.ID)) {
                    this.idField = value;
                    NotifyPropertyChanged("ID");
                }
                this.IDSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="IDNR", DeId="243", Description="Datenelement 243", Style=Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.PAPERFORM)]
        [Torderel.Framework.Dataelements.DataelementAttribute(243, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public uint Reihenfolge {
            get {
                return this.reihenfolgeField;
            }
            set {
                if ((value != this.Reihenfolge)) {
                    this.reihenfolgeField = value;
                    NotifyPropertyChanged("Reihenfolge");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="MDTSTAT", DeId="2024", Description="Datenelement 2024", Style=Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.PAPERFORM)]
        [Torderel.Framework.Dataelements.DataelementAttribute(2024, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte Status {
            get {
                return this.statusField;
            }
            set {
                if ((value != this.Status)) {
                    this.statusField = value;
                    NotifyPropertyChanged("Status");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="TIME_S", DeId="692", Description="Datenelement 692", Style=Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.CLIENTKEY)]
        [Torderel.Framework.Dataelements.DataelementAttribute(692, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.DateTime AenderungsTimestamp {
            get {
                return this.aenderungsTimestampField;
            }
            set {
                if ((value != this.AenderungsTimestamp)) {
                    this.aenderungsTimestampField = value;
                    NotifyPropertyChanged("AenderungsTimestamp");
                }
                if ((value == System.DateTime.MinValue) || (value == System.DateTime.MaxValue)) {
                    this.AenderungsTimestampSpecified = false;
                }
                else {
                    this.AenderungsTimestampSpecified = true;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AenderungsTimestampSpecified {
            get {
                return this.aenderungsTimestampFieldSpecified;
            }
            set {
                this.aenderungsTimestampFieldSpecified = value;
            }
        }
        [System.ComponentModel.BrowsableAttribute(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MandantIDderKanzleiSpecified {
            get {
                return (this.MandantIDderKanzlei != System.Guid.Empty);
            }
            set {
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358", Style=Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.CLIENTKEY)]
        [Torderel.Framework.Dataelements.DataelementAttribute(2358, "Torderel.VC.Contract.SddBrowse.V1_2")]
        public System.Guid MandantIDderKanzlei {
            get {
                return this.mandantIDderKanzleiField;
            }
            set {
                if ((value != this.MandantIDderKanzlei)) {
                    this.mandantIDderKanzleiField = value;
                    NotifyPropertyChanged("MandantIDderKanzlei");
                }
                this.MandantIDderKanzleiSpecified = true;
            }
        }
        
        #endregion
        #region IDataObject-Implementation
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Returns a collection of child items of this data object.
        /// Useful if the collection object is new and empty (and won't be empty when serialized to XML)
        /// or doesn't follow the naming convention used by reflection.
        /// </summary>
        public virtual System.Collections.IList GetCollection(string key) {
            return Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        /// <summary>
        /// Override this method if any collection should be added by default (e.g. to avoid null references)
        /// </summary>
        public virtual void AddCollection(string key, System.Collections.IList collection) {
            if (!this.collectionDictionary.ContainsKey(key)) {
                this.collectionDictionary.Add(key, collection);
            }
        }

        public virtual void NotifyPropertyChanged(string info) {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
        }

        #endregion
    }
}

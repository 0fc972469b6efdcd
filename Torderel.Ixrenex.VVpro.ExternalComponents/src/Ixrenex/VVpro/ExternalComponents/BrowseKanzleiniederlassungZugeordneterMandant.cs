namespace Torderel.Ixrenex.VVpro.ExternalComponents {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/Browse/v01_2", TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseKanzleiniederlassungZugeordneterMand" +
        "ant")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class BrowseKanzleiniederlassungZugeordneterMandant : Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private ulong nummerField;
        
        private string nameField;
        
        private byte? typField;
        
        private bool typFieldSpecified;
        
        private System.Guid idField;
        
        private byte statusField = 1;
        
        private byte mandantIstKanzleiField;
        
        private byte istEOMandantField = 1;
        
        private System.DateTime aenderungsTimestampField;

        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;

        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();

        #region Properties

        [Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="MNRSDD", DeId="2784", Description="Datenelement 2784", Style=Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.PAPERFORM)]
        [Torderel.Framework.Dataelements.DataelementAttribute(2784, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public ulong Nummer {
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
        [Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="NAME_MANDANT", DeId="2706", Description="Datenelement 2706", Style=Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.CLIENTKEY)]
        [Torderel.Framework.Dataelements.DataelementAttribute(2706, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                if ((value != this.Name)) {
                    this.nameField = value;
                    NotifyPropertyChanged("Name");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="MDTTYP_Z", DeId="2411", Description="Datenelement 2411", Style=Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.CLIENTKEY)]
        [Torderel.Framework.Dataelements.DataelementAttribute(2411, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte? Typ {
            get {
                return this.typField;
            }
            set {
                if (((int?)this.Typ != (int?)value)) {
                    this.typField = value;
                    NotifyPropertyChanged("Typ");
                }
                this.TypSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypSpecified {
            get {
                return this.typFieldSpecified;
            }
            set {
                this.typFieldSpecified = value;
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
        [Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="BOOL", DeId="2328", Description="Datenelement 2328", Style=Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.PAPERFORM)]
        [Torderel.Framework.Dataelements.DataelementAttribute(2328, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte MandantIstKanzlei {
            get {
                return this.mandantIstKanzleiField;
            }
            set {
                if ((value != this.MandantIstKanzlei)) {
                    this.mandantIstKanzleiField = value;
                    NotifyPropertyChanged("MandantIstKanzlei");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="BOOL", DeId="2328", Description="Datenelement 2328", Style=Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.PAPERFORM)]
        [Torderel.Framework.Dataelements.DataelementAttribute(2328, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte IstEOMandant {
            get {
                return this.istEOMandantField;
            }
            set {
                if ((value != this.IstEOMandant)) {
                    this.istEOMandantField = value;
                    NotifyPropertyChanged("IstEOMandant");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="TIME_S", DeId="692", Description="Datenelement 692", Style=Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.PAPERFORM)]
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

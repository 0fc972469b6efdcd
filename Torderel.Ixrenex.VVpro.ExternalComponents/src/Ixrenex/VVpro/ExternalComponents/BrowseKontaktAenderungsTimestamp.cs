namespace Torderel.Ixrenex.VVpro.ExternalComponents {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.example/SDD/Browse/v01_2", TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseKontaktAenderungsTimestamp")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BrowseGeschaeftspartnerAenderungsTimestamp))]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute]
    [System.ComponentModel.DesignerCategory("code")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    public class BrowseKontaktAenderungsTimestamp : Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.DateTime kontaktAenderungsTimestampField;
        
        private System.DateTime anschriftAenderungsTimestampField;
        
        private System.DateTime kommunikationsverbindungenAenderungsTimestampField;
        
        private System.DateTime bankverbindungenAenderungsTimestampField;
        
        private System.DateTime aggregatedAenderungsTimestampField;
        
        private bool aggregatedAenderungsTimestampFieldSpecified;
        
        private System.Guid kontaktIDField;
        
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Numeric, ShortHandExpression="TIME_S", DeId="692", Description="Datenelement 692")]
        [Torderel.Framework.Dataelements.DataelementAttribute(692, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.DateTime KontaktAenderungsTimestamp {
            get {
                return this.kontaktAenderungsTimestampField;
            }
            set {
                if ((value != this.KontaktAenderungsTimestamp)) {
                    this.kontaktAenderungsTimestampField = value;
                    this.NotifyPropertyChanged("KontaktAenderungsTimestamp");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Numeric, ShortHandExpression="TIME_S", DeId="692", Description="Datenelement 692")]
        [Torderel.Framework.Dataelements.DataelementAttribute(692, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.DateTime AnschriftAenderungsTimestamp {
            get {
                return this.anschriftAenderungsTimestampField;
            }
            set {
                if ((value != this.AnschriftAenderungsTimestamp)) {
                    this.anschriftAenderungsTimestampField = value;
                    this.NotifyPropertyChanged("AnschriftAenderungsTimestamp");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Numeric, ShortHandExpression="TIME_S", DeId="692", Description="Datenelement 692")]
        [Torderel.Framework.Dataelements.DataelementAttribute(692, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.DateTime KommunikationsverbindungenAenderungsTimestamp {
            get {
                return this.kommunikationsverbindungenAenderungsTimestampField;
            }
            set {
                if ((value != this.KommunikationsverbindungenAenderungsTimestamp)) {
                    this.kommunikationsverbindungenAenderungsTimestampField = value;
                    this.NotifyPropertyChanged("KommunikationsverbindungenAenderungsTimestamp");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Numeric, ShortHandExpression="TIME_S", DeId="692", Description="Datenelement 692")]
        [Torderel.Framework.Dataelements.DataelementAttribute(692, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.DateTime BankverbindungenAenderungsTimestamp {
            get {
                return this.bankverbindungenAenderungsTimestampField;
            }
            set {
                if ((value != this.BankverbindungenAenderungsTimestamp)) {
                    this.bankverbindungenAenderungsTimestampField = value;
                    this.NotifyPropertyChanged("BankverbindungenAenderungsTimestamp");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.String, ShortHandExpression="TIME_S", DeId="692", Description="Datenelement 692")]
        [Torderel.Framework.Dataelements.DataelementAttribute(692, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.DateTime AggregatedAenderungsTimestamp {
            get {
                return this.aggregatedAenderungsTimestampField;
            }
            set {
                if ((value != this.AggregatedAenderungsTimestamp)) {
                    this.aggregatedAenderungsTimestampField = value;
                    this.NotifyPropertyChanged("AggregatedAenderungsTimestamp");
                }
                if (((value == System.DateTime.MinValue) 
                            || (value == System.DateTime.MaxValue))) {
                    this.AggregatedAenderungsTimestampSpecified = false;
                }
                else {
                    this.AggregatedAenderungsTimestampSpecified = true;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AggregatedAenderungsTimestampSpecified {
            get {
                return this.aggregatedAenderungsTimestampFieldSpecified;
            }
            set {
                this.aggregatedAenderungsTimestampFieldSpecified = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public bool KontaktIDSpecified {
            get {
                return (this.KontaktID != default(System.Guid));
            }
            set {
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Numeric, ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2358, "Torderel.VC.Contract.SddBrowse.V1_2")]
        public System.Guid KontaktID {
            get {
                return this.kontaktIDField;
            }
            set {
                if ((value != this.KontaktID)) {
                    this.kontaktIDField = value;
                    this.NotifyPropertyChanged("KontaktID");
                }
                this.KontaktIDSpecified = true;
            }
        }
        
        /// <summary>
        /// Übergeordnetes Element
        /// </summary>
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
        /// Liefert die gewünschte Collection.
        /// </summary>
        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.example/SDD/Browse/v01_2", TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseGeschaeftspartnerAenderungsTimestamp")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute]
    [System.ComponentModel.DesignerCategory("code")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    public class BrowseGeschaeftspartnerAenderungsTimestamp : BrowseKontaktAenderungsTimestamp, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Guid firmenIDField;
        
        private System.Guid geschaeftspartnerIDField;
        
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public bool FirmenIDSpecified {
            get {
                return (this.FirmenID != default(System.Guid));
            }
            set {
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.String, ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2358, "Torderel.VC.Contract.SddBrowse.V1_2")]
        public System.Guid FirmenID {
            get {
                return this.firmenIDField;
            }
            set {
                if ((value != this.FirmenID)) {
                    this.firmenIDField = value;
                    this.NotifyPropertyChanged("FirmenID");
                }
                this.FirmenIDSpecified = true;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public bool GeschaeftspartnerIDSpecified {
            get {
                return (this.GeschaeftspartnerID != default(System.Guid));
            }
            set {
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.String, ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2358, "Torderel.VC.Contract.SddBrowse.V1_2")]
        public System.Guid GeschaeftspartnerID {
            get {
                return this.geschaeftspartnerIDField;
            }
            set {
                if ((value != this.GeschaeftspartnerID)) {
                    this.geschaeftspartnerIDField = value;
                    this.NotifyPropertyChanged("GeschaeftspartnerID");
                }
                this.GeschaeftspartnerIDSpecified = true;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnore()]
        public override Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return base.Parent;
            }
            set {
                base.Parent = value;
            }
        }
        
        /// <summary>
        /// Liefert die gewünschte Collection.
        /// </summary>
        public override System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, collectionDictionary, key);
        }
        
        public override void AddCollection(string key, System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public override void NotifyPropertyChanged(string info) {
            base.NotifyPropertyChanged(info);
        }
    }
}

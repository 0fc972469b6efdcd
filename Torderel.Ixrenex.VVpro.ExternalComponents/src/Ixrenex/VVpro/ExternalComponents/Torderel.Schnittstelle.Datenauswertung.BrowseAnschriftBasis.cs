namespace Torderel.Ixrenex.VVpro.ExternalComponents {
    
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://xml.torderel.de/SDD/Browse/v01_2", TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseAnschriftBasis")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class BrowseAnschriftBasis : Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<System.DateTime> datumVonField;
        
        private bool datumVonFieldSpecified;
        
        private System.Nullable<System.DateTime> datumBisField;
        
        private bool datumBisFieldSpecified;
        
        private string strasseField;
        
        private string postfachField;
        
        private string pLZField;
        
        private string ortField;
        
        private string landField;
        
        private string adresszusatzField;
        
        private string versandzusatzField;
        
        private string abweichendeAnredeField;
        
        private string abweichendeZustellbezeichnung1Field;
        
        private string abweichendeZustellbezeichnung2Field;
        
        private BrowseAnschriftBasisAufbereitung aufbereitungField;
        
        private string notizField;
        
        private BrowseAnschriftVerwendungszweckBasisCollection verwendungszweckeField;
        
        private string artField;
        
        private uint reihenfolgeField;
        
        private System.DateTime aenderungsTimestampField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style= Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal,
                ShortHandExpression="DAT", DeId="12", Description="Datenelement 12")]
        [Torderel.Framework.Dataelements.DataelementAttribute(((uint)(12)), "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.Nullable<System.DateTime> DatumVon {
            get {
                return this.datumVonField;
            }
            set {
                if ((this.datumVonField.HasValue != value.HasValue ||
                            (this.datumVonField.HasValue && (this.datumVonField.GetValueOrDefault() != value.GetValueOrDefault())))) {
                    this.datumVonField = value;
                    this.NotifyPropertyChanged("DatumVon");
                }
                this.DatumVonSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumVonSpecified {
            get {
                return this.datumVonFieldSpecified;
            }
            set {
                this.datumVonFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style= Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal,
                ShortHandExpression="DAT", DeId="12", Description="Datenelement 12")]
        [Torderel.Framework.Dataelements.DataelementAttribute(((uint)(12)), "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.Nullable<System.DateTime> DatumBis {
            get {
                return this.datumBisField;
            }
            set {
                if ((this.datumBisField.HasValue != value.HasValue ||
                            (this.datumBisField.HasValue && (this.datumBisField.GetValueOrDefault() != value.GetValueOrDefault())))) {
                    this.datumBisField = value;
                    this.NotifyPropertyChanged("DatumBis");
                }
                this.DatumBisSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DatumBisSpecified {
            get {
                return this.datumBisFieldSpecified;
            }
            set {
                this.datumBisFieldSpecified = value;
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style= Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal,
                ShortHandExpression="STR_IN", DeId="2367", Description="Datenelement 2367")]
        [Torderel.Framework.Dataelements.DataelementAttribute(((uint)(2367)), "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Strasse {
            get {
                return this.strasseField;
            }
            set {
                if ((value != this.Strasse)) {
                    this.strasseField = value;
                    this.NotifyPropertyChanged("Strasse");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style= Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal,
                ShortHandExpression="PF", DeId="39", Description="Datenelement 39")]
        [Torderel.Framework.Dataelements.DataelementAttribute(((uint)(39)), "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Postfach {
            get {
                return this.postfachField;
            }
            set {
                if ((value != this.Postfach)) {
                    this.postfachField = value;
                    this.NotifyPropertyChanged("Postfach");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style= Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal,
                ShortHandExpression="PLZ_INT", DeId="2711", Description="Datenelement 2711")]
        [Torderel.Framework.Dataelements.DataelementAttribute(((uint)(2711)), "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string PLZ {
            get {
                return this.pLZField;
            }
            set {
                if ((value != this.PLZ)) {
                    this.pLZField = value;
                    this.NotifyPropertyChanged("PLZ");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style= Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal,
                ShortHandExpression="ORT_IN", DeId="2330", Description="Datenelement 2330")]
        [Torderel.Framework.Dataelements.DataelementAttribute(((uint)(2330)), "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Ort {
            get {
                return this.ortField;
            }
            set {
                if ((value != this.Ort)) {
                    this.ortField = value;
                    this.NotifyPropertyChanged("Ort");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style= Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal,
                ShortHandExpression="NATISO", DeId="2119", Description="Datenelement 2119")]
        [Torderel.Framework.Dataelements.DataelementAttribute(((uint)(2119)), "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Land {
            get {
                return this.landField;
            }
            set {
                if ((value != this.Land)) {
                    this.landField = value;
                    this.NotifyPropertyChanged("Land");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style= Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal,
                ShortHandExpression="NATISO", DeId="2119", Description="Datenelement 2119")]
        [Torderel.Framework.Dataelements.DataelementAttribute(((uint)(2119)), "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Adresszusatz {
            get {
                return this.adresszusatzField;
            }
            set {
                if ((value != this.Adresszusatz)) {
                    this.adresszusatzField = value;
                    this.NotifyPropertyChanged("Adresszusatz");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style= Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal,
                ShortHandExpression="NATISO", DeId="2119", Description="Datenelement 2119")]
        [Torderel.Framework.Dataelements.DataelementAttribute(((uint)(2119)), "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Versandzusatz {
            get {
                return this.versandzusatzField;
            }
            set {
                if ((value != this.Versandzusatz)) {
                    this.versandzusatzField = value;
                    this.NotifyPropertyChanged("Versandzusatz");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style= Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal,
                ShortHandExpression="NATISO", DeId="2119", Description="Datenelement 2119")]
        [Torderel.Framework.Dataelements.DataelementAttribute(((uint)(2119)), "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string AbweichendeAnrede {
            get {
                return this.abweichendeAnredeField;
            }
            set {
                if ((value != this.AbweichendeAnrede)) {
                    this.abweichendeAnredeField = value;
                    this.NotifyPropertyChanged("AbweichendeAnrede");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style= Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal,
                ShortHandExpression="NATISO", DeId="2119", Description="Datenelement 2119")]
        [Torderel.Framework.Dataelements.DataelementAttribute(((uint)(2119)), "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string AbweichendeZustellbezeichnung1 {
            get {
                return this.abweichendeZustellbezeichnung1Field;
            }
            set {
                if ((value != this.AbweichendeZustellbezeichnung1)) {
                    this.abweichendeZustellbezeichnung1Field = value;
                    this.NotifyPropertyChanged("AbweichendeZustellbezeichnung1");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style= Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal,
                ShortHandExpression="NATISO", DeId="2119", Description="Datenelement 2119")]
        [Torderel.Framework.Dataelements.DataelementAttribute(((uint)(2119)), "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string AbweichendeZustellbezeichnung2 {
            get {
                return this.abweichendeZustellbezeichnung2Field;
            }
            set {
                if ((value != this.AbweichendeZustellbezeichnung2)) {
                    this.abweichendeZustellbezeichnung2Field = value;
                    this.NotifyPropertyChanged("AbweichendeZustellbezeichnung2");
                }
            }
        }

        #pragma warning disable    1591 
        public BrowseAnschriftBasisAufbereitung Aufbereitung {
            get {
                return this.aufbereitungField;
            }
            set {
                this.aufbereitungField = value;
                if ((value != null)) {
                    this.aufbereitungField.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style= Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal,
                ShortHandExpression="BEM40", DeId="476", Description="Datenelement 476")]
        [Torderel.Framework.Dataelements.DataelementAttribute(((uint)(476)), "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Notiz {
            get {
                return this.notizField;
            }
            set {
                if ((value != this.Notiz)) {
                    this.notizField = value;
                    this.NotifyPropertyChanged("Notiz");
                }
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Verwendungszweck", IsNullable=false)]
        public BrowseAnschriftVerwendungszweckBasisCollection Verwendungszwecke {
            get {
                return this.verwendungszweckeField;
            }
            set {
                this.verwendungszweckeField = value;
                if ((value != null)) {
                    this.verwendungszweckeField.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style= Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Attribute,
                ShortHandExpression="ADRESSAR", DeId="1390", Description="Datenelement 1390")]
        [Torderel.Framework.Dataelements.DataelementAttribute(((uint)(1390)), "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style= Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Attribute,
                ShortHandExpression="IDNR", DeId="243", Description="Datenelement 243")]
        [Torderel.Framework.Dataelements.DataelementAttribute(((uint)(243)), "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public uint Reihenfolge {
            get {
                return this.reihenfolgeField;
            }
            set {
                if ((value != this.Reihenfolge)) {
                    this.reihenfolgeField = value;
                    this.NotifyPropertyChanged("Reihenfolge");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style= Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Attribute,
                ShortHandExpression="TIME_S", DeId="692", Description="Datenelement 692")]
        [Torderel.Framework.Dataelements.DataelementAttribute(((uint)(692)), "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.DateTime AenderungsTimestamp {
            get {
                return this.aenderungsTimestampField;
            }
            set {
                if ((value != this.AenderungsTimestamp)) {
                    this.aenderungsTimestampField = value;
                    this.NotifyPropertyChanged("AenderungsTimestamp");
                }
            }
        }

        #region IDataObject Member

        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();

        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }

        public virtual void AddCollection(string key, System.Collections.IList collection) {                    
            if ( !this.collectionDictionary.ContainsKey(key) )  {
                this.collectionDictionary.Add(key, collection);
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }

        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;

        #endregion


        #region INotifyPropertyChanged Member

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        #endregion
        #pragma warning restore    1591 

    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/Browse/v01_2", TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseAnschriftBasisAufbereitung")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class BrowseAnschriftBasisAufbereitung : Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private string anschriftField;
        
        private byte geaendertField;

        #pragma warning disable    1591

        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style= Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Normal,
                ShortHandExpression="ANSCHRIFT", DeId="2751", Description="Datenelement 2751")]
        [Torderel.Framework.Dataelements.DataelementAttribute(((uint)(2751)), "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Anschrift {
            get {
                return this.anschriftField;
            }
            set {
                if ((value != this.Anschrift)) {
                    this.anschriftField = value;
                    this.NotifyPropertyChanged("Anschrift");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style= Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Attribute,
                ShortHandExpression="BOOL", DeId="2328", Description="Datenelement 2328")]
        [Torderel.Framework.Dataelements.DataelementAttribute(((uint)(2328)), "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte Geaendert {
            get {
                return this.geaendertField;
            }
            set {
                if ((value != this.Geaendert)) {
                    this.geaendertField = value;
                    this.NotifyPropertyChanged("Geaendert");
                }
            }
        }

        #region IDataObject Member

        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();

        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }

        public virtual void AddCollection(string key, System.Collections.IList collection) {                    
            if ( !this.collectionDictionary.ContainsKey(key) )  {
                this.collectionDictionary.Add(key, collection);
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.BrowsableAttribute(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }

        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;

        #endregion


        #region INotifyPropertyChanged Member

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        #endregion
        #pragma warning restore    1591 
        
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://xml.torderel.de/SDD/Browse/v01_2", TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseAnschriftVerwendungszweckBasis")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class BrowseAnschriftVerwendungszweckBasis : Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private byte artField;
        
        private System.DateTime aenderungsTimestampField;

        #pragma warning disable    1591 

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style= Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Attribute,
                ShortHandExpression="VERWADR", DeId="2662", Description="Datenelement 2662")]
        [Torderel.Framework.Dataelements.DataelementAttribute(((uint)(2662)), "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style= Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.Attribute,
                ShortHandExpression="TIME_S", DeId="692", Description="Datenelement 692")]
        [Torderel.Framework.Dataelements.DataelementAttribute(((uint)(692)), "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.DateTime AenderungsTimestamp {
            get {
                return this.aenderungsTimestampField;
            }
            set {
                if ((value != this.AenderungsTimestamp)) {
                    this.aenderungsTimestampField = value;
                    this.NotifyPropertyChanged("AenderungsTimestamp");
                }
            }
        }

        #region IDataObject Member

        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();

        public virtual System.Collections.IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }

        public virtual void AddCollection(string key, System.Collections.IList collection) {                    
            if ( !this.collectionDictionary.ContainsKey(key) )  {
                this.collectionDictionary.Add(key, collection);
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.BrowsableAttribute(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }

        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;

        #endregion


        #region INotifyPropertyChanged Member

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void NotifyPropertyChanged(string info) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
        #endregion
        #pragma warning restore    1591 
        
    }
}

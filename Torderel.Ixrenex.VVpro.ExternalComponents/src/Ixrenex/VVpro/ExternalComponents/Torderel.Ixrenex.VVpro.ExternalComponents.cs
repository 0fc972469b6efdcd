namespace Torderel.Ixrenex.VVpro.ExternalComponents
{


    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.example/SDD/Browse/v01_2", TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseMandantKanzleisachgebiet")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class BrowseMandantKanzleisachgebiet : Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged {

        private string bezeichnungField;
        
        private string kurzbezeichnungField;
        
        private System.Guid kanzleiunternehmenIDField;
        
        private uint kanzleiunternehmenNummerField;
        
        private string kanzleiunternehmenBezeichnungField;
        
        private System.Guid idField;
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.BASE, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
        [Torderel.Framework.Dataelements.DataelementAttribute(459, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Bezeichnung {
            get {
                return this.bezeichnungField;
            }
            set {
                if ((value != this.Bezeichnung))
                {
                    this.bezeichnungField = value;
                    this.NotifyPropertyChanged("Bezeichnung");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.BASE, ShortHandExpression="KBEZ10", DeId="462", Description="Datenelement 462")]
        [Torderel.Framework.Dataelements.DataelementAttribute(462, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Kurzbezeichnung {
            get {
                return this.kurzbezeichnungField;
            }
            set {
                if ((value != this.Kurzbezeichnung))
                {
                    this.kurzbezeichnungField = value;
                    this.NotifyPropertyChanged("Kurzbezeichnung");
                }
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KanzleiunternehmenIDSpecified {
            get {
                return (KanzleiunternehmenID != System.Guid.Empty);
            }
            set {
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.BASE, ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2358, "Torderel.VC.Contract.SddBrowse.V1_2")]
        public System.Guid KanzleiunternehmenID {
            get {
                return this.kanzleiunternehmenIDField;
            }
            set {
                if ((value != this.KanzleiunternehmenID))
                {
                    this.kanzleiunternehmenIDField = value;
                    this.NotifyPropertyChanged("KanzleiunternehmenID");
                }
                this.KanzleiunternehmenIDSpecified = true;
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.NUM, ShortHandExpression="IDNR", DeId="243", Description="Datenelement 243")]
        [Torderel.Framework.Dataelements.DataelementAttribute(243, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public uint KanzleiunternehmenNummer {
            get {
                return this.kanzleiunternehmenNummerField;
            }
            set {
                if ((value != this.KanzleiunternehmenNummer))
                {
                    this.kanzleiunternehmenNummerField = value;
                    this.NotifyPropertyChanged("KanzleiunternehmenNummer");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.BASE, ShortHandExpression="BEZ30", DeId="459", Description="Datenelement 459")]
        [Torderel.Framework.Dataelements.DataelementAttribute(459, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string KanzleiunternehmenBezeichnung {
            get {
                return this.kanzleiunternehmenBezeichnungField;
            }
            set {
                if ((value != this.KanzleiunternehmenBezeichnung))
                {
                    this.kanzleiunternehmenBezeichnungField = value;
                    this.NotifyPropertyChanged("KanzleiunternehmenBezeichnung");
                }
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return (ID != System.Guid.Empty);
            }
            set {
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.NUM, ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2358, "Torderel.VC.Contract.SddBrowse.V1_2")]
        public System.Guid ID {
            get {
                return this.idField;
            }
            set {
                if ((value != this.ID))
                {
                    this.idField = value;
                    this.NotifyPropertyChanged("ID");
                }
                this.IDSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get
            {
                return _parent;
            }
            set
            {
                _parent = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual System.Collections.IList GetCollection(string key) 
        {
            return Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetCollection(this, collectionDictionary, key);                
        }

        public virtual void AddCollection(string key, System.Collections.IList collection) 
        {
            if (!(this.collectionDictionary.ContainsKey(key)))
            {
                this.collectionDictionary.Add(key, collection);
            }                
        }        

        public virtual void NotifyPropertyChanged(string info) 
        {
            if ((this.PropertyChanged != null)) 
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.example/SDD/Browse/v01_2", TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseKontaktDetail")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class BrowseKontaktDetail : Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged {

        private KontaktDetail kontaktField;
        
        private System.Guid idField;
        
        private byte statusField;
        
        private byte istEhekontaktField;
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        public BrowseKontaktDetail() 
        {
            this.statusField = ((byte)(1));
            this.istEhekontaktField = ((byte)(0));
        }
        
        public KontaktDetail Kontakt {
            get {
                return this.kontaktField;
            }
            set {
                this.kontaktField = value;
                if ((value != null))
                {
                    value.Parent = this;
                }
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return (ID != System.Guid.Empty);
            }
            set {
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.NUM, ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2358, "Torderel.VC.Contract.SddBrowse.V1_2")]
        public System.Guid ID {
            get {
                return this.idField;
            }
            set {
                if ((value != this.ID))
                {
                    this.idField = value;
                    this.NotifyPropertyChanged("ID");
                }
                this.IDSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.NUM, ShortHandExpression="MDTSTAT", DeId="2024", Description="Datenelement 2024")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2024, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte Status {
            get {
                return this.statusField;
            }
            set {
                if ((value != this.Status))
                {
                    this.statusField = value;
                    this.NotifyPropertyChanged("Status");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.NUM, ShortHandExpression="BOOL", DeId="2328", Description="Datenelement 2328")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2328, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte IstEhekontakt {
            get {
                return this.istEhekontaktField;
            }
            set {
                if ((value != this.IstEhekontakt))
                {
                    this.istEhekontaktField = value;
                    this.NotifyPropertyChanged("IstEhekontakt");
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get
            {
                return _parent;
            }
            set
            {
                _parent = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual System.Collections.IList GetCollection(string key) 
        {
            return Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetCollection(this, collectionDictionary, key);                
        }

        public virtual void AddCollection(string key, System.Collections.IList collection) 
        {
            if (!(this.collectionDictionary.ContainsKey(key)))
            {
                this.collectionDictionary.Add(key, collection);
            }                
        }        

        public virtual void NotifyPropertyChanged(string info) 
        {
            if ((this.PropertyChanged != null)) 
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://xml.torderel.example/SDD/Browse/v01_2", TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseKontakt")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class BrowseKontakt : Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged {

        private string bezeichnungField;
        
        private string kurznameField;
        
        private string aliasnameField;
        
        private byte typField;
        
        private byte istBetriebsstaetteField;
        
        private System.Nullable<System.DateTime> datumVonField;

        private bool datumVonFieldSpecified;
        
        private System.Nullable<System.DateTime> datumBisField;

        private bool datumBisFieldSpecified;
        
        private System.Guid idField;
        
        private byte statusField;
        
        private byte istEhekontaktField;
        
        private System.DateTime aenderungsTimestampField;
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        public BrowseKontakt() 
        {
            this.statusField = ((byte)(1));
            this.istEhekontaktField = ((byte)(0));
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.NUM, ShortHandExpression="NAME", DeId="2750", Description="Datenelement 2750")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2750, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Bezeichnung {
            get {
                return this.bezeichnungField;
            }
            set {
                if ((value != this.Bezeichnung))
                {
                    this.bezeichnungField = value;
                    this.NotifyPropertyChanged("Bezeichnung");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.BASE, ShortHandExpression="MDTKURZB", DeId="1044", Description="Datenelement 1044")]
        [Torderel.Framework.Dataelements.DataelementAttribute(1044, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Kurzname {
            get {
                return this.kurznameField;
            }
            set {
                if ((value != this.Kurzname))
                {
                    this.kurznameField = value;
                    this.NotifyPropertyChanged("Kurzname");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.BASE, ShortHandExpression="NAME", DeId="2750", Description="Datenelement 2750")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2750, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Aliasname {
            get {
                return this.aliasnameField;
            }
            set {
                if ((value != this.Aliasname))
                {
                    this.aliasnameField = value;
                    this.NotifyPropertyChanged("Aliasname");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.NUM, ShortHandExpression="ADRTYPSDD", DeId="2709", Description="Datenelement 2709")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2709, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte Typ {
            get {
                return this.typField;
            }
            set {
                if ((value != this.Typ))
                {
                    this.typField = value;
                    this.NotifyPropertyChanged("Typ");
                }
            }
        }
        
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.NUM, ShortHandExpression="BOOL", DeId="2328", Description="Datenelement 2328")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2328, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte IstBetriebsstaette {
            get {
                return this.istBetriebsstaetteField;
            }
            set {
                if ((value != this.IstBetriebsstaette))
                {
                    this.istBetriebsstaetteField = value;
                    this.NotifyPropertyChanged("IstBetriebsstaette");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.BASE, ShortHandExpression="DAT", DeId="12", Description="Datenelement 12")]
        [Torderel.Framework.Dataelements.DataelementAttribute(12, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.Nullable<System.DateTime> DatumVon {
            get {
                return this.datumVonField;
            }
            set {
                if ((value != this.DatumVon))
                {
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
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.BASE, ShortHandExpression="DAT", DeId="12", Description="Datenelement 12")]
        [Torderel.Framework.Dataelements.DataelementAttribute(12, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.Nullable<System.DateTime> DatumBis {
            get {
                return this.datumBisField;
            }
            set {
                if ((value != this.DatumBis))
                {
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
        
        [System.ComponentModel.Browsable(false)]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return (ID != System.Guid.Empty);
            }
            set {
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.NUM, ShortHandExpression="GUID", DeId="2358", Description="Datenelement 2358")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2358, "Torderel.VC.Contract.SddBrowse.V1_2")]
        public System.Guid ID {
            get {
                return this.idField;
            }
            set {
                if ((value != this.ID))
                {
                    this.idField = value;
                    this.NotifyPropertyChanged("ID");
                }
                this.IDSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.NUM, ShortHandExpression="MDTSTAT", DeId="2024", Description="Datenelement 2024")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2024, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte Status {
            get {
                return this.statusField;
            }
            set {
                if ((value != this.Status))
                {
                    this.statusField = value;
                    this.NotifyPropertyChanged("Status");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.NUM, ShortHandExpression="BOOL", DeId="2328", Description="Datenelement 2328")]
        [Torderel.Framework.Dataelements.DataelementAttribute(2328, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public byte IstEhekontakt {
            get {
                return this.istEhekontaktField;
            }
            set {
                if ((value != this.IstEhekontakt))
                {
                    this.istEhekontaktField = value;
                    this.NotifyPropertyChanged("IstEhekontakt");
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.NUM, ShortHandExpression="TIME_S", DeId="692", Description="Datenelement 692")]
        [Torderel.Framework.Dataelements.DataelementAttribute(692, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.DateTime AenderungsTimestamp {
            get {
                return this.aenderungsTimestampField;
            }
            set {
                if ((value != this.AenderungsTimestamp))
                {
                    this.aenderungsTimestampField = value;
                    this.NotifyPropertyChanged("AenderungsTimestamp");
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get
            {
                return _parent;
            }
            set
            {
                _parent = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual System.Collections.IList GetCollection(string key) 
        {
            return Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetCollection(this, collectionDictionary, key);                
        }

        public virtual void AddCollection(string key, System.Collections.IList collection) 
        {
            if (!(this.collectionDictionary.ContainsKey(key)))
            {
                this.collectionDictionary.Add(key, collection);
            }                
        }        

        public virtual void NotifyPropertyChanged(string info) 
        {
            if ((this.PropertyChanged != null)) 
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
    }

  
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.example/SDD/Browse/v01_2", TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseAenderungsTimestamps")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class BrowseAenderungsTimestamps : Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private BrowseKontaktAenderungsTimestampCollection aenderungsTimestampKontaktField;

        private BrowseGeschaeftspartnerAenderungsTimestampCollection aenderungsTimestampGeschaeftspartnerField;
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        [System.Xml.Serialization.XmlElementAttribute("AenderungsTimestampKontakt")]
        public BrowseKontaktAenderungsTimestampCollection AenderungsTimestampKontakt {
            get {
                return this.aenderungsTimestampKontaktField;
            }
            set {
                this.aenderungsTimestampKontaktField = value;
                if ((value != null))
                {
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("AenderungsTimestampGeschaeftspartner")]
        public BrowseGeschaeftspartnerAenderungsTimestampCollection AenderungsTimestampGeschaeftspartner {
            get {
                return this.aenderungsTimestampGeschaeftspartnerField;
            }
            set {
                this.aenderungsTimestampGeschaeftspartnerField = value;
                if ((value != null))
                {
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get
            {
                return _parent;
            }
            set
            {
                _parent = value;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual System.Collections.IList GetCollection(string key) 
        {
            return Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetCollection(this, collectionDictionary, key);                
        }

        public virtual void AddCollection(string key, System.Collections.IList collection) 
        {
            if (!(this.collectionDictionary.ContainsKey(key)))
            {
                this.collectionDictionary.Add(key, collection);
            }                
        }        

        public virtual void NotifyPropertyChanged(string info) 
        {
            if ((this.PropertyChanged != null)) 
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseMandantCollection")]
    public class BrowseMandantCollection : System.ComponentModel.BindingList<BrowseMandant>, Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject {
        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;
        public System.Type ElementType {
            get
            {
                return typeof(BrowseMandant);
            }
        }
        
        public BrowseMandant this[int idx] {
            get {
                return this.Items[idx];
            }
            set {
                base[idx] = value;
                if ((value != null))
                {
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            get
            {
                return this._parent;
            }
            set
            {
                this._parent = value;
                this._parent.AddCollection(this.ElementType.ToString(), this);
            }
        }
        
        public virtual System.Collections.IList GetCollection(string key) 
        {
            return Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetCollection(this, this.collectionDictionary, key);                
        }

        public virtual void AddCollection(string key, System.Collections.IList collection) 
        {
            if (!(this.collectionDictionary.ContainsKey(key)))
            {
                this.collectionDictionary.Add(key, collection);
            }                
        }        

        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddMethodInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddMethodStyleEnum.BASE, PrimaryKey="Nummer")]
        public BrowseMandant GetByNummer(ulong Nummer) {
            int maxIdx = (this.Count - 1);
            int lbound = 0;
            for (
            ; (lbound <= maxIdx); 
            ) {
                if ((Nummer == this[lbound].Nummer)) {
                    return this[lbound];
                }
                lbound = (lbound + 1);
            }
            return null;
        }
        
        public BrowseMandant GetByID(System.Guid ID) {
            int maxIdx = (this.Count - 1);
            int lbound = 0;
            for (
            ; (lbound <= maxIdx); 
            ) {
                if ((ID == this[lbound].ID)) {
                    return this[lbound];
                }
                lbound = (lbound + 1);
            }
            return null;
        }
    }
}

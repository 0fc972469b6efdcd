namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2 {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.PersonTypPersoenlicheDatenGeburt")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.PersonTypPersoenlicheDatenGeburt")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute]
    public class PersonTypPersoenlicheDatenGeburt : Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private string nameField;
        
        private string ortField;
        
        private string landField;
        
        private System.Nullable<System.DateTime> datumField;

        private bool datumFieldSpecified;

        private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;

        [System.Xml.Serialization.XmlElement(IsNullable=true)]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="NNAME", DeId="48", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.IST_DBO_CLIENT, Description="Datenelement 48")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(48, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Name {
            set {
                if ((value != this.Name)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.nameField = value;
                    this.NotifyPropertyChanged("Name");
                }
            }
            get {
                return this.nameField;
            }
        }
        
        [System.Xml.Serialization.XmlElement(IsNullable=true)]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="ORT", DeId="46", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.IST_DBO_CLIENT, Description="Datenelement 46")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(46, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Ort {
            set {
                if ((value != this.Ort)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.ortField = value;
                    this.NotifyPropertyChanged("Ort");
                }
            }
            get {
                return this.ortField;
            }
        }
        
        [System.Xml.Serialization.XmlElement(IsNullable=true)]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="NATISO", DeId="2119", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.IST_DBO_CLIENT, Description="Datenelement 2119")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2119, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Land {
            set {
                if ((value != this.Land)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.landField = value;
                    this.NotifyPropertyChanged("Land");
                }
            }
            get {
                return this.landField;
            }
        }
        
        [System.Xml.Serialization.XmlElement(DataType="date", IsNullable=true)]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="DAT", DeId="12", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.IST_DBO_CLIENT, Description="Datenelement 12")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(12, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.Nullable<System.DateTime> Datum {
            set {
                if ((value != this.Datum)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.datumField = value;
                    this.NotifyPropertyChanged("Datum");
                }
                DatumSpecified = true;
            }
            get {
                return this.datumField;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool DatumSpecified {
            get {
                return this.datumFieldSpecified;
            }
            set {
                this.datumFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            set {
                _parent = value;
            }
            get {
                return _parent;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        public virtual System.Collections.IList GetCollection(string key) {
            return global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetCollection(this, this.collectionDictionary, key);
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
        
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.SetAction(typ, undo, this);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.PersonTypPersoenlicheDatenRentenvers" +
        "icherung")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.PersonTypPersoenlicheDatenRentenversicherung")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute]
    public class PersonTypPersoenlicheDatenRentenversicherung : Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private string nummerField;
        
        private string traegerField;

        private global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;

        [System.Xml.Serialization.XmlElement(IsNullable=true)]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="SOZV_IN", DeId="2352", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.IST_DBO_CLIENT, Description="Datenelement 2352")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2352, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Nummer {
            set {
                if ((value != this.Nummer)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.nummerField = value;
                    this.NotifyPropertyChanged("Nummer");
                }
            }
            get {
                return this.nummerField;
            }
        }
        
        [System.Xml.Serialization.XmlElement(IsNullable=true)]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="BEZ20", DeId="777", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.IST_DBO_CLIENT, Description="Datenelement 777")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(777, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Traeger {
            set {
                if ((value != this.Traeger)) {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.traegerField = value;
                    this.NotifyPropertyChanged("Traeger");
                }
            }
            get {
                return this.traegerField;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public virtual Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            set {
                _parent = value;
            }
            get {
                return _parent;
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        public virtual System.Collections.IList GetCollection(string key) {
            return global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetCollection(this, this.collectionDictionary, key);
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
        
        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.SetAction(typ, undo, this);
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.PersonTypPersoenlicheDaten")]
    [System.ComponentModel.TypeDescriptionProviderAttribute(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKeyAttribute("Torderel.PFT.DataModelSdd.Contract.Core.PersonTypPersoenlicheDaten")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute]
    public class PersonTypPersoenlicheDaten : ZusatzdatenTyp, System.ComponentModel.INotifyPropertyChanged
    {
        private PersonTypPersoenlicheDatenGeburt geburtField;
        
        private System.Nullable<System.DateTime> todestagField;

        private bool todestagFieldSpecified;
        
        private string geschlechtField;
        
        private string religionField;
        
        private string familienstandField;
        
        private string staatsangehoerigkeitField;
        
        private string bundeslandField;
        
        private string berufField;
        
        private System.Nullable<byte> ausbildungsstandField;

        private bool ausbildungsstandFieldSpecified;
        
        private string identifikationsnummerField;
        
        private string eTINField;
        
        private PersonTypPersoenlicheDatenRentenversicherung rentenversicherungField;
        
        private PersonTypPersoenlicheDatenLegitimation legitimationField;

        public PersonTypPersoenlicheDatenGeburt Geburt
        {
            get
            {
                return this.geburtField;
            }
            set
            {
                this.geburtField = value;
                if ((value != null))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlElement(DataType="date", IsNullable=true)]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="DAT", DeId="12", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.IST_DBO_CLIENT, Description="Datenelement 12")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(12, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.Nullable<System.DateTime> Todestag
        {
            get
            {
                return this.todestagField;
            }
            set
            {
                if ((value != this.Todestag))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.todestagField = value;
                    this.NotifyPropertyChanged("Todestag");
                }
                TodestagSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool TodestagSpecified
        {
            get
            {
                return this.todestagFieldSpecified;
            }
            set
            {
                this.todestagFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(IsNullable=true)]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="GESCHL", DeId="348", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.IST_DBO_CLIENT, Description="Datenelement 348")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(348, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Geschlecht
        {
            get
            {
                return this.geschlechtField;
            }
            set
            {
                if ((value != this.Geschlecht))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.geschlechtField = value;
                    this.NotifyPropertyChanged("Geschlecht");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElement(IsNullable=true)]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="RELIGEL", DeId="1818", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.IST_DBO_SERVER, Description="Datenelement 1818")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(1818, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Religion
        {
            get
            {
                return this.religionField;
            }
            set
            {
                if ((value != this.Religion))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.religionField = value;
                    this.NotifyPropertyChanged("Religion");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElement(IsNullable=true)]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="FAMST_IN", DeId="2337", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.IST_DBO_SERVER, Description="Datenelement 2337")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2337, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Familienstand
        {
            get
            {
                return this.familienstandField;
            }
            set
            {
                if ((value != this.Familienstand))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.familienstandField = value;
                    this.NotifyPropertyChanged("Familienstand");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElement(IsNullable=true)]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="STAATANG", DeId="2506", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.IST_DBO_CLIENT, Description="Datenelement 2506")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2506, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Staatsangehoerigkeit
        {
            get
            {
                return this.staatsangehoerigkeitField;
            }
            set
            {
                if ((value != this.Staatsangehoerigkeit))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.staatsangehoerigkeitField = value;
                    this.NotifyPropertyChanged("Staatsangehoerigkeit");
                }
            }
        }

        [System.Xml.Serialization.XmlElement(IsNullable=true)]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="BDLND_IN", DeId="2336", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.IST_DBO_SERVER, Description="Datenelement 2336")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2336, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Bundesland
        {
            get
            {
                return this.bundeslandField;
            }
            set
            {

                if ((value != this.Bundesland))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.bundeslandField = value;
                    this.NotifyPropertyChanged("Bundesland");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElement(IsNullable=true)]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="BERUF", DeId="2760", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.IST_DBO_SERVER, Description="Datenelement 2760")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2760, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Beruf
        {
            get
            {
                return this.berufField;
            }
            set
            {
                if ((value != this.Beruf))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.berufField = value;
                    this.NotifyPropertyChanged("Beruf");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElement(IsNullable=true)]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="AUSBIST", DeId="1744", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.IST_DBO_CLIENT, Description="Datenelement 1744")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(1744, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.Nullable<byte> Ausbildungsstand
        {
            get
            {
                return this.ausbildungsstandField;
            }
            set
            {
                if ((value != this.Ausbildungsstand))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.ausbildungsstandField = value;
                    this.NotifyPropertyChanged("Ausbildungsstand");
                }
                AusbildungsstandSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        public bool AusbildungsstandSpecified
        {
            get {
                return this.ausbildungsstandFieldSpecified;
            }
            set {
                this.ausbildungsstandFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement(IsNullable=true)]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="STID", DeId="2702", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.IST_DBO_CLIENT, Description="Datenelement 2702")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2702, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Identifikationsnummer
        {
            get
            {
                return this.identifikationsnummerField;
            }
            set
            {
                if ((value != this.Identifikationsnummer))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.identifikationsnummerField = value;
                    this.NotifyPropertyChanged("Identifikationsnummer");
                }
            }
        }
        
        [System.Xml.Serialization.XmlElement(IsNullable=true)]
        [global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(ShortHandExpression="ETIN", DeId="2759", Style=global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.IST_DBO_CLIENT, Description="Datenelement 2759")]
        [global::Torderel.Framework.Dataelements.DataelementAttribute(2759, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string ETIN
        {
            get
            {
                return this.eTINField;
            }
            set
            {
                if ((value != this.ETIN))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    this.eTINField = value;
                    this.NotifyPropertyChanged("ETIN");
                }
            }
        }
        
        public PersonTypPersoenlicheDatenRentenversicherung Rentenversicherung
        {
            get
            {
                return this.rentenversicherungField;
            }
            set
            {
                this.rentenversicherungField = value;
                if ((value != null))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        public PersonTypPersoenlicheDatenLegitimation Legitimation
        {
            get
            {
                return this.legitimationField;
            }
            set
            {
                this.legitimationField = value;
                if ((value != null))
                {
                    this.ManageObjectState(AktionArt.Aendern, false);
                    value.Parent = this;
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnore()]
        [System.ComponentModel.Browsable(false)]
        public override global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject Parent {
            set {
                base.Parent = value;
            }
            get {
                return base.Parent;
            }
        }
        
        System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();
        
        public override System.Collections.IList GetCollection(string key) {
            return global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public override void AddCollection(string key, System.Collections.IList collection) {
            if ((this.collectionDictionary.ContainsKey(key) == false)) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public override void NotifyPropertyChanged(string info) {
            base.NotifyPropertyChanged(info);
        }
        
        public override void ManageObjectState(AktionArt typ, bool undo) {
            global::Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddHelper.SetAction(typ, undo, this);
        }
    }
}

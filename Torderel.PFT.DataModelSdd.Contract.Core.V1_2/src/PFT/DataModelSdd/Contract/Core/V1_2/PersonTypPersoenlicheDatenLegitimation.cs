namespace Torderel.PFT.DataModelSdd.Contract.Core.V1_2 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://xml.torderel.de/SDD/v01_2", TypeName="Torderel.PFT.DataModelSdd.Contract.Core.V1_2.PersonTypPersoenlicheDatenLegitimation")]
    [System.ComponentModel.TypeDescriptionProvider(typeof(Torderel.Sdd.BusinessCore.Interfaces.TypeDescription.SddHyperTypeDescriptionProvider))]
    [Torderel.Framework.Validation.ValidationKey("Torderel.PFT.DataModelSdd.Contract.Core.PersonTypPersoenlicheDatenLegitimation")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute()]
    public class PersonTypPersoenlicheDatenLegitimation : Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<System.DateTime> ausgestelltAmField;

        private bool ausgestelltAmFieldSpecified;

        private string ausstellungsOrtField;

        private string ausstellendeBehoerdeField;

        private string ausweisnummerField;

        private System.Nullable<System.DateTime> gueltigBisField;

        private bool gueltigBisFieldSpecified;

        private string artField;


        private Torderel.Sdd.BusinessCore.Interfaces.DataObjects.IDataObject _parent;

        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.None, ShortHandExpression="DAT", DeId="12", Description="Datenelement 12")]
        [Torderel.Framework.Dataelements.Dataelement(12, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.Nullable<System.DateTime> AusgestelltAm {
            get {
                return this.ausgestelltAmField;
            }
            set {
                if ((this.ausgestelltAmField.HasValue != value.HasValue || (this.ausgestelltAmField.HasValue && this.ausgestelltAmField.GetValueOrDefault() != value.GetValueOrDefault()))) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.ausgestelltAmField = value;
                    NotifyPropertyChanged("AusgestelltAm");
                }

                AusgestelltAmSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AusgestelltAmSpecified {
            get {
                return this.ausgestelltAmFieldSpecified;
            }
            set {
                this.ausgestelltAmFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.None, ShortHandExpression="ORT", DeId="46", Description="Datenelement 46")]
        [Torderel.Framework.Dataelements.Dataelement(46, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string AusstellungsOrt {
            get {
                return this.ausstellungsOrtField;
            }
            set {
                if ((value != this.AusstellungsOrt)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.ausstellungsOrtField = value;
                    NotifyPropertyChanged("AusstellungsOrt");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.None, ShortHandExpression="LEGBEHOE", DeId="2761", Description="Datenelement 2761")]
        [Torderel.Framework.Dataelements.Dataelement(2761, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string AusstellendeBehoerde {
            get {
                return this.ausstellendeBehoerdeField;
            }
            set {
                if ((value != this.AusstellendeBehoerde)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.ausstellendeBehoerdeField = value;
                    NotifyPropertyChanged("AusstellendeBehoerde");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.None, ShortHandExpression="AUSWEIS_IN", DeId="2724", Description="Datenelement 2724")]
        [Torderel.Framework.Dataelements.Dataelement(2724, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Ausweisnummer {
            get {
                return this.ausweisnummerField;
            }
            set {
                if ((value != this.Ausweisnummer)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.ausweisnummerField = value;
                    NotifyPropertyChanged("Ausweisnummer");
                }
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType="date", IsNullable=true)]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.None, ShortHandExpression="DAT", DeId="12", Description="Datenelement 12")]
        [Torderel.Framework.Dataelements.Dataelement(12, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public System.Nullable<System.DateTime> GueltigBis {
            get {
                return this.gueltigBisField;
            }
            set {
                if ((this.gueltigBisField.HasValue != value.HasValue || (this.gueltigBisField.HasValue && this.gueltigBisField.GetValueOrDefault() != value.GetValueOrDefault()))) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.gueltigBisField = value;
                    NotifyPropertyChanged("GueltigBis");
                }

                GueltigBisSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GueltigBisSpecified {
            get {
                return this.gueltigBisFieldSpecified;
            }
            set {
                this.gueltigBisFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        [Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldInfoAttribute(Style=Torderel.Sdd.BusinessCore.Interfaces.DataObjects.SddFieldStyleEnum.None, ShortHandExpression="LEGITIM", DeId="2381", Description="Datenelement 2381")]
        [Torderel.Framework.Dataelements.Dataelement(2381, "Torderel.PFT.DataModelSdd.Contract.Core.V1_2")]
        [System.ComponentModel.TypeConverter(typeof(Torderel.Framework.Dataelements.DataelementValueTypeConverter))]
        public string Art {
            get {
                return this.artField;
            }
            set {
                if ((value != this.Art)) {
                    ManageObjectState(AktionArt.Aendern, false);
                    this.artField = value;
                    NotifyPropertyChanged("Art");
                }
            }
        }
        [XmlIgnore()]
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

        private System.Collections.Generic.Dictionary<string, System.Collections.IList> collectionDictionary = new System.Collections.Generic.Dictionary<string, System.Collections.IList>();

        public virtual System.Collections.IList GetCollection(string key) {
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

        public virtual void ManageObjectState(AktionArt typ, bool undo) {
            SddHelper.SetAction(typ, undo, this);
        }
    }
}

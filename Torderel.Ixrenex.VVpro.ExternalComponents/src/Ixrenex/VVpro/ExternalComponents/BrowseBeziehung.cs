using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Torderel.Framework.Dataelements;
using Torderel.Sdd.BusinessCore.Interfaces.DataObjects;
using Torderel.Sdd.BusinessCore.Interfaces.TypeDescription;


namespace Torderel.Ixrenex.VVpro.ExternalComponents {
    [GeneratedCodeAttribute("XsdGenerator", "1.1.0.1")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://xml.vendor.example/SDD/Browse/v01_2", TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseBeziehung")]
    [TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
    [XmlSerializerAssemblyAttribute()]
    public class BrowseBeziehung : IDataObject, INotifyPropertyChanged {
        
        private System.Nullable<System.DateTime> datumVonField;
        
        private bool datumVonFieldSpecified;
        
        private System.Nullable<System.DateTime> datumBisField;
        
        private bool datumBisFieldSpecified;
        
        private System.Guid istAdressatIDField;
        
        private System.Guid hatAdressatIDField;
        
        private System.Guid mandantenIDField;
        
        private string erlaeuterungField;
        
        private string notizField;
        
        private System.Guid idField;
        
        private string artIDField;
        
        private string bezeichnungField;
        
        private System.DateTime aenderungsTimestampField;
        
        private IDataObject _parent;
        
        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();
        
        [XmlElementAttribute(DataType="date", IsNullable=true)]
        [SddFieldInfoAttribute(DeId="12", Style=SddFieldStyleEnum.Double, ShortHandExpression="DAT", Description="Datenelement 12")]
        [DataelementAttribute(12, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public System.Nullable<System.DateTime> DatumVon {
            get {
                return this.datumVonField;
            }
            set {
				System.Nullable<System.DateTime> oldValue = this.DatumVon;
                if((value != oldValue)) {
                    this.datumVonField = value;
                    this.NotifyPropertyChanged("DatumVon");
                }
                this.DatumVonSpecified = true;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool DatumVonSpecified {
            get {
                return this.datumVonFieldSpecified;
            }
            set {
                this.datumVonFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(DataType="date", IsNullable=true)]
        [SddFieldInfoAttribute(DeId="12", Style=SddFieldStyleEnum.Double, ShortHandExpression="DAT", Description="Datenelement 12")]
        [DataelementAttribute(12, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public System.Nullable<System.DateTime> DatumBis {
            get {
                return this.datumBisField;
            }
            set {
				System.Nullable<System.DateTime> oldValue = this.DatumBis;
                if((value != oldValue)) {
                    this.datumBisField = value;
                    this.NotifyPropertyChanged("DatumBis");
                }
                this.DatumBisSpecified = true;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool DatumBisSpecified {
            get {
                return this.datumBisFieldSpecified;
            }
            set {
                this.datumBisFieldSpecified = value;
            }
        }
        
        [BrowsableAttribute(false)]
        [XmlIgnoreAttribute()]
        public bool IstAdressatIDSpecified {
            get {
                return (IstAdressatID != System.Guid.Empty);
            }
            set {
            }
        }
        
        [SddFieldInfoAttribute(DeId="2358", Style=SddFieldStyleEnum.Bin, ShortHandExpression="GUID", Description="Datenelement 2358")]
        [DataelementAttribute(2358, "Torderel.VC.Contract.SddBrowse.V1_2")]
        public System.Guid IstAdressatID {
            get {
                return this.istAdressatIDField;
            }
            set {
                if((value != this.IstAdressatID)) {
                    this.istAdressatIDField = value;
                    this.NotifyPropertyChanged("IstAdressatID");
                }
                this.IstAdressatIDSpecified = true;
            }
        }
        
        [BrowsableAttribute(false)]
        [XmlIgnoreAttribute()]
        public bool HatAdressatIDSpecified {
            get {
                return (HatAdressatID != System.Guid.Empty);
            }
            set {
            }
        }
        
        [SddFieldInfoAttribute(DeId="2358", Style=SddFieldStyleEnum.Double, ShortHandExpression="GUID", Description="Datenelement 2358")]
        [DataelementAttribute(2358, "Torderel.VC.Contract.SddBrowse.V1_2")]
        public System.Guid HatAdressatID {
            get {
                return this.hatAdressatIDField;
            }
            set {
                if((value != this.HatAdressatID)) {
                    this.hatAdressatIDField = value;
                    this.NotifyPropertyChanged("HatAdressatID");
                }
                this.HatAdressatIDSpecified = true;
            }
        }
        
        [BrowsableAttribute(false)]
        [XmlIgnoreAttribute()]
        public bool MandantenIDSpecified {
            get {
                return (MandantenID != System.Guid.Empty);
            }
            set {
            }
        }
        
        [SddFieldInfoAttribute(DeId="2358", Style=SddFieldStyleEnum.Double, ShortHandExpression="GUID", Description="Datenelement 2358")]
        [DataelementAttribute(2358, "Torderel.VC.Contract.SddBrowse.V1_2")]
        public System.Guid MandantenID {
            get {
                return this.mandantenIDField;
            }
            set {
                if((value != this.MandantenID)) {
                    this.mandantenIDField = value;
                    this.NotifyPropertyChanged("MandantenID");
                }
                this.MandantenIDSpecified = true;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        [SddFieldInfoAttribute(DeId="2781", Style=SddFieldStyleEnum.Double, ShortHandExpression="BEZUNTART", Description="Datenelement 2781")]
        [DataelementAttribute(2781, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public string Erlaeuterung {
            get {
                return this.erlaeuterungField;
            }
            set {
                if((value != this.Erlaeuterung)) {
                    this.erlaeuterungField = value;
                    this.NotifyPropertyChanged("Erlaeuterung");
                }
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        [SddFieldInfoAttribute(DeId="1422", Style=SddFieldStyleEnum.Double, ShortHandExpression="BEZ250", Description="Datenelement 1422")]
        [DataelementAttribute(1422, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public string Notiz {
            get {
                return this.notizField;
            }
            set {
                if((value != this.Notiz)) {
                    this.notizField = value;
                    this.NotifyPropertyChanged("Notiz");
                }
            }
        }
        
        [BrowsableAttribute(false)]
        [XmlIgnoreAttribute()]
        public bool IDSpecified {
            get {
                return (ID != System.Guid.Empty);
            }
            set {
            }
        }
        
        [XmlAttributeAttribute()]
        [SddFieldInfoAttribute(DeId="2358", Style=SddFieldStyleEnum.Bin, ShortHandExpression="GUID", Description="Datenelement 2358")]
        [DataelementAttribute(2358, "Torderel.VC.Contract.SddBrowse.V1_2")]
        public System.Guid ID {
            get {
                return this.idField;
            }
            set {
                if((value != this.ID)) {
                    this.idField = value;
                    this.NotifyPropertyChanged("ID");
                }
                this.IDSpecified = true;
            }
        }
        
        [XmlAttributeAttribute()]
        [SddFieldInfoAttribute(DeId="2757", Style=SddFieldStyleEnum.Bin, ShortHandExpression="BEZIEHART", Description="Datenelement 2757")]
        [DataelementAttribute(2757, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public string ArtID {
            get {
                return this.artIDField;
            }
            set {
                if((value != this.ArtID)) {
                    this.artIDField = value;
                    this.NotifyPropertyChanged("ArtID");
                }
            }
        }
        
        [XmlAttributeAttribute()]
        [SddFieldInfoAttribute(DeId="2755", Style=SddFieldStyleEnum.Double, ShortHandExpression="BEZIEH", Description="Datenelement 2755")]
        [DataelementAttribute(2755, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public string Bezeichnung {
            get {
                return this.bezeichnungField;
            }
            set {
                if((value != this.Bezeichnung)) {
                    this.bezeichnungField = value;
                    this.NotifyPropertyChanged("Bezeichnung");
                }
            }
        }
        
        [XmlAttributeAttribute()]
        [SddFieldInfoAttribute(DeId="692", Style=SddFieldStyleEnum.Bin, ShortHandExpression="TIME_S", Description="Datenelement 692")]
        [DataelementAttribute(692, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public System.DateTime AenderungsTimestamp {
            get {
                return this.aenderungsTimestampField;
            }
            set {
                if((value != this.AenderungsTimestamp)) {
                    this.aenderungsTimestampField = value;
                    this.NotifyPropertyChanged("AenderungsTimestamp");
                }
            }
        }
        
        [XmlIgnoreAttribute()]
        [BrowsableAttribute(false)]
        public virtual IDataObject Parent {
            get {
                return this._parent;
            }
            set {
                this._parent = value;
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        public virtual IList GetCollection(string key) {
            return SddHelper.GetCollection(this, this.collectionDictionary, key);
        }
        
        public virtual void AddCollection(string key, IList collection) {
            if(this.collectionDictionary.ContainsKey(key) == false) {
                this.collectionDictionary.Add(key, collection);
            }
        }
        
        public virtual void NotifyPropertyChanged(string info) {
            if((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}

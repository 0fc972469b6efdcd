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
    [XmlTypeAttribute(Namespace="http://xml.vendor.example/SDD/Browse/v01_2", TypeName="Torderel.VC.Contract.SddBrowse.V1_2.BrowseUnternehmensform")]
    [TypeDescriptionProvider(typeof(SddHyperTypeDescriptionProvider))]
    [XmlSerializerAssemblyAttribute()]
    public class BrowseUnternehmensform : IDataObject, INotifyPropertyChanged {
        
        private string langnameField;
        
        private string kurznameField;
        
        private System.Nullable<byte> unternehmenstypField;
        
        private bool unternehmenstypFieldSpecified;
        
        private string landField;
        
        private string idField;
        
        private ushort statusField;
        
        private System.DateTime aenderungsTimestampField;
        
        private IDataObject _parent;
        
        private Dictionary<string, IList> collectionDictionary = new Dictionary<string, IList>();
        
        public BrowseUnternehmensform() {
            this.statusField = ((ushort)(1));
        }
        
        [SddFieldInfoAttribute(DeId="2763", Style=SddFieldStyleEnum.Bin, ShortHandExpression="UNTFORMBEZ", Description="Datenelement 2763")]
        [DataelementAttribute(2763, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public string Langname {
            get {
                return this.langnameField;
            }
            set {
                if((value != this.Langname)) {
                    this.langnameField = value;
                    this.NotifyPropertyChanged("Langname");
                }
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        [SddFieldInfoAttribute(DeId="2764", Style=SddFieldStyleEnum.Double, ShortHandExpression="UNTFORMKURZ", Description="Datenelement 2764")]
        [DataelementAttribute(2764, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public string Kurzname {
            get {
                return this.kurznameField;
            }
            set {
                if((value != this.Kurzname)) {
                    this.kurznameField = value;
                    this.NotifyPropertyChanged("Kurzname");
                }
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        [SddFieldInfoAttribute(DeId="2703", Style=SddFieldStyleEnum.Double, ShortHandExpression="UNTERNEHMTYP", Description="Datenelement 2703")]
        [DataelementAttribute(2703, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public System.Nullable<byte> Unternehmenstyp {
            get {
                return this.unternehmenstypField;
            }
            set {
                if((((value.HasValue == this.unternehmenstypField.HasValue) 
                            && ((value.HasValue == false) 
                                || (value.GetValueOrDefault() == this.unternehmenstypField.GetValueOrDefault()))) 
                            == false)) {
                    this.unternehmenstypField = value;
                    this.NotifyPropertyChanged("Unternehmenstyp");
                }
                this.UnternehmenstypSpecified = true;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool UnternehmenstypSpecified {
            get {
                return this.unternehmenstypFieldSpecified;
            }
            set {
                this.unternehmenstypFieldSpecified = value;
            }
        }
        
        [XmlElementAttribute(IsNullable=true)]
        [SddFieldInfoAttribute(DeId="2119", Style=SddFieldStyleEnum.Double, ShortHandExpression="NATISO", Description="Datenelement 2119")]
        [DataelementAttribute(2119, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public string Land {
            get {
                return this.landField;
            }
            set {
                if((value != this.Land)) {
                    this.landField = value;
                    this.NotifyPropertyChanged("Land");
                }
            }
        }
        
        [XmlAttributeAttribute()]
        [SddFieldInfoAttribute(DeId="2107", Style=SddFieldStyleEnum.Bin, ShortHandExpression="IDMA6", Description="Datenelement 2107")]
        [DataelementAttribute(2107, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public string ID {
            get {
                return this.idField;
            }
            set {
                if((value != this.ID)) {
                    this.idField = value;
                    this.NotifyPropertyChanged("ID");
                }
            }
        }
        
        [XmlAttributeAttribute()]
        [SddFieldInfoAttribute(DeId="935", Style=SddFieldStyleEnum.Bin, ShortHandExpression="ID4", Description="Datenelement 935")]
        [DataelementAttribute(935, "Torderel.VC.Contract.SddBrowse.V1_2")]
        [TypeConverterAttribute(typeof(DataelementValueTypeConverter))]
        public ushort Status {
            get {
                return this.statusField;
            }
            set {
                if((value != this.Status)) {
                    this.statusField = value;
                    this.NotifyPropertyChanged("Status");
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
